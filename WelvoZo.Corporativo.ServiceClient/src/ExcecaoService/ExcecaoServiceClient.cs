namespace WelvoZo.Corporativo.ServiceClient.ExcecaoService {
    using System.ServiceModel;
    using System.Collections.ObjectModel;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.ExcecaoService.IExcecaoService))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class ExcecaoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ExcecaoService.IExcecaoService>, WelvoZo.Corporativo.ServiceClient.ExcecaoService.IExcecaoService {
        
        public ExcecaoServiceClient() {
        }
        
        public ExcecaoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExcecaoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExcecaoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExcecaoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public decimal Inserir(WelvoZo.Core.Security.POCO.TB_EXCECAO tbExcecao) {
            return base.Channel.Inserir(tbExcecao);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_EXCECAO> ListarExcecoes(WelvoZo.Core.Security.POCO.TB_EXCECAO excecao, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, int qtdePorPag, int indice, ref int qtdeTotal) {
            return base.Channel.ListarExcecoes(excecao, dtInicial, dtFinal, qtdePorPag, indice, ref qtdeTotal);
        }
    }
}
