namespace WelvoZo.Corporativo.ServiceClient.PropostaCrud
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    
    
    /// <summary>Client para os processos de inclusão de proposta do cliente</summary>
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    [ExportAttribute(typeof(
    IPropostaCrud))]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PropostaCrudClient : System.ServiceModel.ClientBase<IPropostaCrud>, IPropostaCrud
    {
        
        public PropostaCrudClient()
        {
        }
        
        public PropostaCrudClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public PropostaCrudClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PropostaCrudClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PropostaCrudClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result[] GetData()
        {
            return base.Channel.GetData();
        }
        
        public WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result AtualizarProposta(WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result Proposta)
        {
            return base.Channel.AtualizarProposta(Proposta);
        }
        
        public string Controlador()
        {
            return base.Channel.Controlador();
        }
        
        public bool GravarEvento(long CO_DOCUMENTO, string DS_STATUS_SIAS, decimal CO_USUARIO)
        {
            return base.Channel.GravarEvento(CO_DOCUMENTO, DS_STATUS_SIAS, CO_USUARIO);
        }
    }
}
