namespace WelvoZo.Corporativo.ServiceClient.SistemaService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SistemaService.ISistemaService")]
    public interface ISistemaService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISistemaService/GetSistema", ReplyAction="http://tempuri.org/ISistemaService/GetSistemaResponse")]
        WelvoZo.Core.Security.POCO.TB_SISTEMA GetSistema(decimal coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISistemaService/ListarSistemas", ReplyAction="http://tempuri.org/ISistemaService/ListarSistemasResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_SISTEMA> ListarSistemas();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISistemaService/Salvar", ReplyAction="http://tempuri.org/ISistemaService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_SISTEMA sistema);
    }
}
