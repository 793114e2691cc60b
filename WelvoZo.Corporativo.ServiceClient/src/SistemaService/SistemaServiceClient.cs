namespace WelvoZo.Corporativo.ServiceClient.SistemaService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.SistemaService.ISistemaService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class SistemaServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.SistemaService.ISistemaService>, WelvoZo.Corporativo.ServiceClient.SistemaService.ISistemaService {
        
        public SistemaServiceClient() {
        }
        
        public SistemaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SistemaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SistemaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SistemaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Core.Security.POCO.TB_SISTEMA GetSistema(decimal coSistema) {
            return base.Channel.GetSistema(coSistema);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_SISTEMA> ListarSistemas() {
            return base.Channel.ListarSistemas();
        }
        
        public int Salvar(WelvoZo.Core.Security.POCO.TB_SISTEMA sistema) {
            return base.Channel.Salvar(sistema);
        }
    }
}
