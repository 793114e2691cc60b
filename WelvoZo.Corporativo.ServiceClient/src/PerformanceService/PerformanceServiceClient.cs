namespace WelvoZo.Corporativo.ServiceClient.PerformanceService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PerformanceServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.PerformanceService.IPerformanceService>, WelvoZo.Corporativo.ServiceClient.PerformanceService.IPerformanceService {
        
        public PerformanceServiceClient() {
        }
        
        public PerformanceServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PerformanceServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PerformanceServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PerformanceServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] GetStream(int streamSize) {
            return base.Channel.GetStream(streamSize);
        }
        
        public bool SendStream(byte[] stream) {
            return base.Channel.SendStream(stream);
        }
    }
}
