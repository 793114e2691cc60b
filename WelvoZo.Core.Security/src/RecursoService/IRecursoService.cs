using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.RecursoService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="RecursoService.IRecursoService")]
    public interface IRecursoService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/GetRecursosPagina", ReplyAction="http://tempuri.org/IRecursoService/GetRecursosPaginaResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursosPagina(int coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/GetRecursosForm", ReplyAction="http://tempuri.org/IRecursoService/GetRecursosFormResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursosForm(int coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/GetRecursoWPF", ReplyAction="http://tempuri.org/IRecursoService/GetRecursoWPFResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursoWPF(int coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/GetRecursos", ReplyAction="http://tempuri.org/IRecursoService/GetRecursosResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursos(int coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/CapturarRecurso", ReplyAction="http://tempuri.org/IRecursoService/CapturarRecursoResponse")]
        WelvoZo.Core.Security.POCO.TB_RECURSO CapturarRecurso(int coSeq);
        
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/ListarTipo", ReplyAction="http://tempuri.org/IRecursoService/ListarTipoResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_TIPO_RECURSO> ListarTipo();
        
        [OperationContractAttribute(Action="http://tempuri.org/IRecursoService/Salvar", ReplyAction="http://tempuri.org/IRecursoService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_RECURSO rec);
    }
}
