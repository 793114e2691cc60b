using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO.Pesquisa;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.ExcecaoService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute()]
    public interface IExcecaoService
    {

        [OperationContractAttribute(Action="http://tempuri.org/IExcecaoService/Inserir", ReplyAction="http://tempuri.org/IExcecaoService/InserirResponse")]
        decimal Inserir(TB_EXCECAO tbExcecao);

        [OperationContractAttribute(Action = "http://tempuri.org/IExcecaoService/ListarExcecoes", ReplyAction = "http://tempuri.org/IExcecaoService/ListarExcecoesResponse")]
        TB_EXCECAO[] ListarExcecoes(TB_EXCECAO excecao, Nullable<DateTime> dtInicial, Nullable<DateTime> dtFinal, int qtdePorPag, int indice, ref int qtdeTotal);
    }
}
