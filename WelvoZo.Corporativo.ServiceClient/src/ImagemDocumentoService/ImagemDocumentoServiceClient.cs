namespace WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IImagemDocumentoService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class ImagemDocumentoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService.IImagemDocumentoService>, WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService.IImagemDocumentoService {
        
        public ImagemDocumentoServiceClient() {
        }
        
        public ImagemDocumentoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ImagemDocumentoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImagemDocumentoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImagemDocumentoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Save(long coDocumentoOrigem, long coDocumentoDestino, long coLogTipificador, long[] coImagens) {
            base.Channel.Save(coDocumentoOrigem, coDocumentoDestino, coLogTipificador, coImagens);
        }
        
        public void Transfer(long coDocumentoOrigem, long coDocumentoDestino, long[] coImagens) {
            base.Channel.Transfer(coDocumentoOrigem, coDocumentoDestino, coImagens);
        }
        
        public void TransferWithUser(long coDocumentoOrigem, long coDocumentoDestino, long[] coImagens, decimal coUsuario) {
            base.Channel.TransferWithUser(coDocumentoOrigem, coDocumentoDestino, coImagens, coUsuario);
        }
        
        public void Crop(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE[] crops) {
            base.Channel.Crop(crops);
        }
        
        public void VincularMetadadoImagem(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE[] crops, decimal coUsuario) {
            base.Channel.VincularMetadadoImagem(crops, coUsuario);
        }
        
        public void DesvincularMetadadoImagem(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE crop, decimal coUsuario) {
            base.Channel.DesvincularMetadadoImagem(crop, coUsuario);
        }
        
        public void Tipificar(long coImagem, long coDocPai, System.Nullable<long> coLogTipificador) {
            base.Channel.Tipificar(coImagem, coDocPai, coLogTipificador);
        }
        
        public void Finalizar(long coImagem) {
            base.Channel.Finalizar(coImagem);
        }
        
        public void Rotate(long coDocumento, long coImagem, byte Angulo) {
            base.Channel.Rotate(coDocumento, coImagem, Angulo);
        }
        
        public void RotateWithUser(long coDocumento, long coImagem, byte Angulo, decimal coUsuario) {
            base.Channel.RotateWithUser(coDocumento, coImagem, Angulo, coUsuario);
        }
        
        public void MudarOrdemImagem(long coDocumento, long coImagem, short nuOrdem) {
            base.Channel.MudarOrdemImagem(coDocumento, coImagem, nuOrdem);
        }
        
        public void ChangeOrderImage(long coDocumento, long coImagem, decimal nuOrdem, decimal coUsuario) {
            base.Channel.ChangeOrderImage(coDocumento, coImagem, nuOrdem, coUsuario);
        }
        
        public void RemoveImage(long coImagem, long coDocumento) {
            base.Channel.RemoveImage(coImagem, coDocumento);
        }
        
        public void RemoveImageWithUser(long coImagem, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioRemocao informacoesUsuarioRemocao) {
            base.Channel.RemoveImageWithUser(coImagem, coDocumento, informacoesUsuarioRemocao);
        }
        
        public WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO LoadRlImagemDoc(long coDocumento, long coImagem) {
            return base.Channel.LoadRlImagemDoc(coDocumento, coImagem);
        }
        
        public void SalvarImagemDocumento(WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO imagemDocumento) {
            base.Channel.SalvarImagemDocumento(imagemDocumento);
        }
        
        public WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO Load(WelvoZo.ProverImagem.Model.Pesquisa.ImagemDocumento imagemDocumento, string[] includes) {
            return base.Channel.Load(imagemDocumento, includes);
        }
        
        public WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO[] Filter(WelvoZo.ProverImagem.Model.Pesquisa.ImagemDocumento imagemDocumento, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, string[] includes) {
            return base.Channel.Filter(imagemDocumento, ref paginacaoControl, includes);
        }
        
        public void Delete(WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO imagemDocumento) {
            base.Channel.Delete(imagemDocumento);
        }
        
        public void SaveLogImage(WelvoZo.ProverImagem.Model.TB_IMAGEM_LOG logImagem) {
            base.Channel.SaveLogImage(logImagem);
        }
        
        public bool PermiteAlteracaoDocumentoHcp(long coDocumento) {
            return base.Channel.PermiteAlteracaoDocumentoHcp(coDocumento);
        }
    }
}
