namespace WelvoZo.Corporativo.ServiceClient.ArquivoSecurityService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.ArquivoSecurityService.IArquivoSecurityService))]
    public partial class ArquivoSecurityServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ArquivoSecurityService.IArquivoSecurityService>, WelvoZo.Corporativo.ServiceClient.ArquivoSecurityService.IArquivoSecurityService {
        
        public ArquivoSecurityServiceClient() {
        }
        
        public ArquivoSecurityServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ArquivoSecurityServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ArquivoSecurityServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ArquivoSecurityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void DoWork() {
            base.Channel.DoWork();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_ARQUIVO> FiltrarArquivos(out int qtdeTotal, WelvoZo.Core.Security.POCO.TB_ARQUIVO filtraPesquisa, int qtdeporPg, int indice) {
            return base.Channel.FiltrarArquivos(out qtdeTotal, filtraPesquisa, qtdeporPg, indice);
        }
        
        public int Salvar(WelvoZo.Core.Security.POCO.TB_ARQUIVO arquivo) {
            return base.Channel.Salvar(arquivo);
        }
        
        public int RemoverArquivo(WelvoZo.Core.Security.POCO.TB_ARQUIVO arquivo) {
            return base.Channel.RemoverArquivo(arquivo);
        }

        public WelvoZo.Core.Security.POCO.TB_ARQUIVO GetArquivoByName(string nameArquivo)
        {
            return base.Channel.GetArquivoByName(nameArquivo);
        }
    }
}
