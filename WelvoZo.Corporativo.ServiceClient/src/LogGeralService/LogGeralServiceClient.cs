namespace WelvoZo.Corporativo.ServiceClient.LogGeralService
{
    using System.Collections.ObjectModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(ILogGeralService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class LogGeralServiceClient : System.ServiceModel.ClientBase<ILogGeralService>, ILogGeralService
    {
        
        public LogGeralServiceClient()
        {
        }
        
        public LogGeralServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public LogGeralServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public LogGeralServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public LogGeralServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public void Save(WelvoZo.Corporativo.POCO.TB_LOG_GERAL logGeral)
        {
            base.Channel.Save(logGeral);
        }
        
        public WelvoZo.Corporativo.POCO.TB_LOG_GERAL Load(long id)
        {
            return base.Channel.Load(id);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_LOG_GERAL> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.LogGeral filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.FilterNotPaged(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_LOG_GERAL> Filter(WelvoZo.Corporativo.POCO.Pesquisa.LogGeral filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }
    }
}
