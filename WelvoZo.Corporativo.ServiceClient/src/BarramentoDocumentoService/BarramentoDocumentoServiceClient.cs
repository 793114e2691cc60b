namespace WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute("BarramentoDocumentoServiceClient", typeof(WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.IBarramentoDocumentoService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class BarramentoDocumentoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.IBarramentoDocumentoService>, WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.IBarramentoDocumentoService {
        
        public BarramentoDocumentoServiceClient() {
        }
        
        public BarramentoDocumentoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BarramentoDocumentoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BarramentoDocumentoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BarramentoDocumentoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.UpdateIdHcpProverResponse UpdateIdHcpProver(string usuarioParam, WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.UpdateIdHcpProverRequest request) {
            return base.Channel.UpdateIdHcpProver(usuarioParam, request);
        }
        
        public WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.DocumentoFileResponse GetFileHCPService(string codigoHcp, string loginUsuario) {
            return base.Channel.GetFileHCPService(codigoHcp, loginUsuario);
        }
        
        public WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.DocumentoHcpResponse SaveDocumentoHCP(string usuarioParam, WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.DocumentoHcpRequest request) {
            return base.Channel.SaveDocumentoHCP(usuarioParam, request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.TipoDocumentoHCPResponse> GetListaTipoDocumentoHcp() {
            return base.Channel.GetListaTipoDocumentoHcp();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.ProdutoHCPResponse> GetListaProdutoHcp() {
            return base.Channel.GetListaProdutoHcp();
        }
    }
}
