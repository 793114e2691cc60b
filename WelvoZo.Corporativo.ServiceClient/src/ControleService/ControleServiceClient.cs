namespace WelvoZo.Corporativo.ServiceClient.ControleService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.ControleService.IControleService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class ControleServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ControleService.IControleService>, WelvoZo.Corporativo.ServiceClient.ControleService.IControleService {
        
        public ControleServiceClient() {
        }
        
        public ControleServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ControleServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ControleServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ControleServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO> FilterLabelPrintingNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Etiqueta filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterLabelPrintingNotPaged(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO> FilterLabelPrinting(WelvoZo.Corporativo.POCO.Pesquisa.Etiqueta filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterLabelPrinting(filterEntity, ref paginacaoControl, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO LoadLabelPrinting(WelvoZo.Corporativo.POCO.Pesquisa.Etiqueta filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadLabelPrinting(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO LoadLabelPrintingById(long idEntity) {
            return base.Channel.LoadLabelPrintingById(idEntity);
        }
        
        public void SaveLabelPrinting(WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO entity) {
            base.Channel.SaveLabelPrinting(entity);
        }
    }
}
