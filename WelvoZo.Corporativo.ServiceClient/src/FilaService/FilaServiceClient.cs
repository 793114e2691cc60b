namespace WelvoZo.Corporativo.ServiceClient.FilaService {
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.FilaService.IFilaService))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class FilaServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.FilaService.IFilaService>, WelvoZo.Corporativo.ServiceClient.FilaService.IFilaService {
        
        public FilaServiceClient() {
        }
        
        public FilaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FilaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FilaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FilaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO AbrirFilaCarga(short numMalotes) {
            return base.Channel.AbrirFilaCarga(numMalotes);
        }
        
        public void FecharFilaCarga() {
            base.Channel.FecharFilaCarga();
        }
        
        public bool ExisteMaloteNaFila(short coUnidade) {
            return base.Channel.ExisteMaloteNaFila(coUnidade);
        }
        
        public void AdicionarMalote(short codUnidade, int coMalote) {
            base.Channel.AdicionarMalote(codUnidade, coMalote);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO> PesquisarFila(string situacao, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal) {
            return base.Channel.PesquisarFila(situacao, dtInicial, dtFinal);
        }
        
        public WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO GetFilaAberta(string situacao) {
            return base.Channel.GetFilaAberta(situacao);
        }
        
        public WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO GetFilaPorCodigo(int codFila) {
            return base.Channel.GetFilaPorCodigo(codFila);
        }
        
        public void AtualizarQtdMaxima(int codFila, int quantidadeMaxima) {
            base.Channel.AtualizarQtdMaxima(codFila, quantidadeMaxima);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO> CapturarFilas(out int qtdeTotal, System.Nullable<int> numFila, char situacaoFila, string localizacaoFila, System.Nullable<System.DateTime> dataAbertura, int qtdePorPg, int indice) {
            return base.Channel.CapturarFilas(out qtdeTotal, numFila, situacaoFila, localizacaoFila, dataAbertura, qtdePorPg, indice);
        }
    }
}
