namespace WelvoZo.Corporativo.ServiceClient.ArquivoSecurityService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ArquivoSecurityService.IArquivoSecurityService")]
    public interface IArquivoSecurityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArquivoSecurityService/DoWork", ReplyAction="http://tempuri.org/IArquivoSecurityService/DoWorkResponse")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArquivoSecurityService/FiltrarArquivos", ReplyAction="http://tempuri.org/IArquivoSecurityService/FiltrarArquivosResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_ARQUIVO> FiltrarArquivos(out int qtdeTotal, WelvoZo.Core.Security.POCO.TB_ARQUIVO filtraPesquisa, int qtdeporPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArquivoSecurityService/Salvar", ReplyAction="http://tempuri.org/IArquivoSecurityService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_ARQUIVO arquivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArquivoSecurityService/RemoverArquivo", ReplyAction="http://tempuri.org/IArquivoSecurityService/RemoverArquivoResponse")]
        int RemoverArquivo(WelvoZo.Core.Security.POCO.TB_ARQUIVO arquivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArquivoSecurityService/GetArquivoByName", ReplyAction="http://tempuri.org/IArquivoSecurityService/GetArquivoByNameResponse")]
        WelvoZo.Core.Security.POCO.TB_ARQUIVO GetArquivoByName(string nameArquivo);
    }
}
