namespace WelvoZo.Corporativo.ServiceClient.LoadService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(ILoadService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class LoadServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.LoadService.ILoadService>, WelvoZo.Corporativo.ServiceClient.LoadService.ILoadService {
        
        public LoadServiceClient() {
        }
        
        public LoadServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LoadServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoadServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoadServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public long LoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            return base.Channel.LoadImage(image);
        }
        
        public string LoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            return base.Channel.LoadImageEx(image);
        }
        
        public void FinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            base.Channel.FinalizaDocumentoEmc(image);
        }
        
        public long LoadImages(WelvoZo.ProverImagem.Model.LoadImageDataContract[] images) {
            return base.Channel.LoadImages(images);
        }
    }
}
