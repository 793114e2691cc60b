namespace WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IImagemRejeitadaService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class ImagemRejeitadaServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService.IImagemRejeitadaService>, WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService.IImagemRejeitadaService {
        
        public ImagemRejeitadaServiceClient() {
        }
        
        public ImagemRejeitadaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ImagemRejeitadaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImagemRejeitadaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImagemRejeitadaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public long LoadRejectedImage(WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA imageRejeitada) {
            return base.Channel.LoadRejectedImage(imageRejeitada);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA> FiltrarImagemRejeitada(WelvoZo.ProverImagem.Model.Pesquisa.ImagemRejeitada filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl pgControl) {
            return base.Channel.FiltrarImagemRejeitada(filterEntity, ref pgControl);
        }
        
        public byte[] RequestRejectImage(long coSeqImage) {
            return base.Channel.RequestRejectImage(coSeqImage);
        }
        
        public bool ReserveRejectImage(long coSeqImage, int coUsuario) {
            return base.Channel.ReserveRejectImage(coSeqImage, coUsuario);
        }
        
        public bool ProcessarImagem(long coSeqImagem, int coUsuario, string stErro, string complementoOp) {
            return base.Channel.ProcessarImagem(coSeqImagem, coUsuario, stErro, complementoOp);
        }
        
        public WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA NextImageToProcess(int coUsuario) {
            return base.Channel.NextImageToProcess(coUsuario);
        }
        
        public bool DesreservarImagem(long coImagem) {
            return base.Channel.DesreservarImagem(coImagem);
        }
        
        public WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA LoadProposta(string nuProposta) {
            return base.Channel.LoadProposta(nuProposta);
        }
        
        public WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA LoadSinistro(string nuSinistro) {
            return base.Channel.LoadSinistro(nuSinistro);
        }
        
        public bool RemoveImage(long coImagem) {
            return base.Channel.RemoveImage(coImagem);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TIPO_REJEICAO> ListTipoRejeicao() {
            return base.Channel.ListTipoRejeicao();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> ListNomeTrabalho() {
            return base.Channel.ListNomeTrabalho();
        }
    }
}
