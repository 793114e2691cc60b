namespace WelvoZo.Corporativo.ServiceClient.LogTipificadorService
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(ILogTipificadorService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class LogTipificadorServiceClient : System.ServiceModel.ClientBase<ILogTipificadorService>, ILogTipificadorService
    {
        
        public LogTipificadorServiceClient()
        {
        }
        
        public LogTipificadorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public LogTipificadorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public LogTipificadorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public LogTipificadorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public void CloseLogTipificador(long coLogTipificador)
        {
            base.Channel.CloseLogTipificador(coLogTipificador);
        }

        public long OpenLogTipificador(long coDocumento, decimal coUsuario)
        {
            return base.Channel.OpenLogTipificador(coDocumento, coUsuario);
        }
    }
}
