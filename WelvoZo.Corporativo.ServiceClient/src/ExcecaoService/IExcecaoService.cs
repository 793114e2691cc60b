namespace WelvoZo.Corporativo.ServiceClient.ExcecaoService
{
    /// <summary>
    /// Descrição resumida de IExcecaoService
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ExcecaoService.IExcecaoService")]
    public interface IExcecaoService
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IExcecaoService/Inserir", ReplyAction = "http://tempuri.org/IExcecaoService/InserirResponse")]
        decimal Inserir(WelvoZo.Core.Security.POCO.TB_EXCECAO tbExcecao);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IExcecaoService/ListarExcecoes", ReplyAction = "http://tempuri.org/IExcecaoService/ListarExcecoesResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_EXCECAO> ListarExcecoes(WelvoZo.Core.Security.POCO.TB_EXCECAO excecao, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, int qtdePorPag, int indice, ref int qtdeTotal);
    }
}
