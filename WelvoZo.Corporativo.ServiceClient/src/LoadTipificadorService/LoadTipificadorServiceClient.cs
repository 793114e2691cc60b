namespace WelvoZo.Corporativo.ServiceClient.LoadTipificadorService
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(ILoadTipificadorService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class LoadTipificadorServiceClient : System.ServiceModel.ClientBase<ILoadTipificadorService>, ILoadTipificadorService
    {
        
        public LoadTipificadorServiceClient()
        {
        }
        
        public LoadTipificadorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public LoadTipificadorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public LoadTipificadorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public LoadTipificadorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public long LoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image)
        {
            return base.Channel.LoadImage(image);
        }
        
        public string LoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image)
        {
            return base.Channel.LoadImageEx(image);
        }
        
        public void FinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image)
        {
            base.Channel.FinalizaDocumentoEmc(image);
        }
    }
}
