using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;
namespace WelvoZo.Core.Security.ExcecaoService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ExcecaoService.IExcecaoService")]
    public interface IExcecaoService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IExcecaoService/Inserir", ReplyAction="http://tempuri.org/IExcecaoService/InserirResponse")]
        decimal Inserir(WelvoZo.Core.Security.POCO.TB_EXCECAO tbExcecao);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExcecaoService/ListarExcecoes", ReplyAction="http://tempuri.org/IExcecaoService/ListarExcecoesResponse")]
        WelvoZo.Core.Security.POCO.TB_EXCECAO[] ListarExcecoes(WelvoZo.Core.Security.POCO.TB_EXCECAO excecao, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, int qtdePorPag, int indice, ref int qtdeTotal);
    }
}
