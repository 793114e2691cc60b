namespace WelvoZo.Corporativo.ServiceClient.IntegracaoService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IIntegracaoService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class IntegracaoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.IntegracaoService.IIntegracaoService>, WelvoZo.Corporativo.ServiceClient.IntegracaoService.IIntegracaoService {
        
        public IntegracaoServiceClient() {
        }
        
        public IntegracaoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IntegracaoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegracaoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegracaoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Integracao filter1, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Filter(filter1, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_INTEGRACAO LoadByIdentificador(string nuIdentificador) {
            return base.Channel.LoadByIdentificador(nuIdentificador);
        }
        
        public WelvoZo.Corporativo.POCO.TB_INTEGRACAO LoadByIdentificadorTipoIntegração(string numeroIdentificador, WelvoZo.Corporativo.POCO.Enums.TipoIntegração tipoIntegração) {
            return base.Channel.LoadByIdentificadorTipoIntegração(numeroIdentificador, tipoIntegração);
        }
        
        public WelvoZo.Corporativo.POCO.TB_INTEGRACAO LoadById(long idIntegracao) {
            return base.Channel.LoadById(idIntegracao);
        }
        
        public WelvoZo.Corporativo.POCO.TB_INTEGRACAO Load(WelvoZo.Corporativo.POCO.Pesquisa.Integracao filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Load(filterEntity, includes);
        }
        
        public void Save(WelvoZo.Corporativo.POCO.TB_INTEGRACAO integracao) {
            base.Channel.Save(integracao);
        }
    }
}
