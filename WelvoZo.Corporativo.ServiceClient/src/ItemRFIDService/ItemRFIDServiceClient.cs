namespace WelvoZo.Corporativo.ServiceClient.ItemRFIDService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IItemRFIDService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class ItemRFIDServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ItemRFIDService.IItemRFIDService>, WelvoZo.Corporativo.ServiceClient.ItemRFIDService.IItemRFIDService {
        
        public ItemRFIDServiceClient() {
        }
        
        public ItemRFIDServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ItemRFIDServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ItemRFIDServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ItemRFIDServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.POCO.TB_ITEM_RFID[] Filter(WelvoZo.Corporativo.POCO.Pesquisa.ItemRFID filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, string[] includes) {
            return base.Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_ITEM_RFID[] FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.ItemRFID filterEntity, string[] includes) {
            return base.Channel.FilterNotPaged(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_ITEM_RFID Load(WelvoZo.Corporativo.POCO.Pesquisa.ItemRFID filterEntity, string[] includes) {
            return base.Channel.Load(filterEntity, includes);
        }
        
        public bool VerificarTag(string nuAgrupador) {
            return base.Channel.VerificarTag(nuAgrupador);
        }
        
        public bool CadastrarAgrupadorRfid(string epc, string nuAgrupador, decimal coUsuario) {
            return base.Channel.CadastrarAgrupadorRfid(epc, nuAgrupador, coUsuario);
        }
    }
}
