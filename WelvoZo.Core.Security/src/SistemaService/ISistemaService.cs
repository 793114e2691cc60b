using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.SistemaService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="SistemaService.ISistemaService")]
    public interface ISistemaService
    {
        [OperationContractAttribute(Action="http://tempuri.org/ISistemaService/GetSistema", ReplyAction="http://tempuri.org/ISistemaService/GetSistemaResponse")]
        WelvoZo.Core.Security.POCO.TB_SISTEMA GetSistema(decimal coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/ISistemaService/ListarSistemas", ReplyAction="http://tempuri.org/ISistemaService/ListarSistemasResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_SISTEMA> ListarSistemas();
        
        [OperationContractAttribute(Action="http://tempuri.org/ISistemaService/Salvar", ReplyAction="http://tempuri.org/ISistemaService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_SISTEMA sistema);
    }
}
