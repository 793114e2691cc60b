namespace WelvoZo.Corporativo.ServiceClient.CommonService {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.CommonService.ICommonService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class CommonServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.CommonService.ICommonService>, WelvoZo.Corporativo.ServiceClient.CommonService.ICommonService {
        
        public CommonServiceClient() {
        }
        
        public CommonServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CommonServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommonServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommonServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public short GroupCurrentLocationCode(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity) {
            return base.Channel.GroupCurrentLocationCode(filterEntity);
        }
        
        public short DocumentCurrentLocationCode(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity) {
            return base.Channel.DocumentCurrentLocationCode(filterEntity);
        }
        
        public short? EnvelopeCurrentLocationCode(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity) {
            return base.Channel.EnvelopeCurrentLocationCode(filterEntity);
        }
        
        public void SaveEnvelopeLot(WelvoZo.Corporativo.POCO.Pesquisa.Malote maloteNew, WelvoZo.Corporativo.POCO.Pesquisa.Malote maloteOld) {
            base.Channel.SaveEnvelopeLot(maloteNew, maloteOld);
        }
        
        public void SaveEnvelopeLoteHistory(WelvoZo.Corporativo.POCO.Pesquisa.Malote maloteNew, decimal coUsuario, string motivo, byte? coMotivo) {
            base.Channel.SaveEnvelopeLoteHistory(maloteNew, coUsuario, motivo, coMotivo);
        }
    }
}
