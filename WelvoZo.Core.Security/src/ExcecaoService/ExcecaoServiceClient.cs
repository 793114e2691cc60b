using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO.Pesquisa;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.ExcecaoService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ExcecaoServiceClient : ClientBase<IExcecaoService>, IExcecaoService
    {
        public ExcecaoServiceClient()
        {
        }
        public ExcecaoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public ExcecaoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public ExcecaoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public ExcecaoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public decimal Inserir(TB_EXCECAO tbExcecao)
        {
            return base.Channel.Inserir(tbExcecao);
        }
        
        public TB_EXCECAO[] ListarExcecoes(TB_EXCECAO excecao, Nullable<System.DateTime> dtInicial, Nullable<System.DateTime> dtFinal, int qtdePorPag, int indice, ref int qtdeTotal)
        {
            return base.Channel.ListarExcecoes(excecao, dtInicial, dtFinal, qtdePorPag, indice, ref qtdeTotal);
        }
    }
}
