namespace WelvoZo.Corporativo.ServiceClient.SetipAutomationService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using WelvoZo.Corporativo.POCO;
    
    
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    [ExportAttribute(typeof(
    ISetipAutomationContract))]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SetipAutomationContractClient : System.ServiceModel.ClientBase<ISetipAutomationContract>, ISetipAutomationContract
    {
        
        public SetipAutomationContractClient()
        {
        }
        
        public SetipAutomationContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public SetipAutomationContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public SetipAutomationContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public SetipAutomationContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public WelvoZo.Corporativo.POCO.TB_INTEGRACAO GetSinistro(string nuSinistro)
        {
            return base.Channel.GetSinistro(nuSinistro);
        }
    }
}
