namespace WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ImagemDocumentoService.IImagemDocumentoService")]
    public interface IImagemDocumentoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Save", ReplyAction="http://tempuri.org/IImagemDocumentoService/SaveResponse")]
        void Save(long coDocumentoOrigem, long coDocumentoDestino, long coLogTipificador, long[] coImagens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Transfer", ReplyAction="http://tempuri.org/IImagemDocumentoService/TransferResponse")]
        void Transfer(long coDocumentoOrigem, long coDocumentoDestino, long[] coImagens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/TransferWithUser", ReplyAction="http://tempuri.org/IImagemDocumentoService/TransferWithUserResponse")]
        void TransferWithUser(long coDocumentoOrigem, long coDocumentoDestino, long[] coImagens, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Crop", ReplyAction="http://tempuri.org/IImagemDocumentoService/CropResponse")]
        void Crop(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE[] crops);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/VincularMetadadoImagem", ReplyAction="http://tempuri.org/IImagemDocumentoService/VincularMetadadoImagemResponse")]
        void VincularMetadadoImagem(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE[] crops, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/DesvincularMetadadoImagem", ReplyAction="http://tempuri.org/IImagemDocumentoService/DesvincularMetadadoImagemResponse")]
        void DesvincularMetadadoImagem(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE crop, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Tipificar", ReplyAction="http://tempuri.org/IImagemDocumentoService/TipificarResponse")]
        void Tipificar(long coImagem, long coDocPai, System.Nullable<long> coLogTipificador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Finalizar", ReplyAction="http://tempuri.org/IImagemDocumentoService/FinalizarResponse")]
        void Finalizar(long coImagem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Rotate", ReplyAction="http://tempuri.org/IImagemDocumentoService/RotateResponse")]
        void Rotate(long coDocumento, long coImagem, byte Angulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/RotateWithUser", ReplyAction="http://tempuri.org/IImagemDocumentoService/RotateWithUserResponse")]
        void RotateWithUser(long coDocumento, long coImagem, byte Angulo, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/MudarOrdemImagem", ReplyAction="http://tempuri.org/IImagemDocumentoService/MudarOrdemImagemResponse")]
        void MudarOrdemImagem(long coDocumento, long coImagem, short nuOrdem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/ChangeOrderImage", ReplyAction="http://tempuri.org/IImagemDocumentoService/ChangeOrderImageResponse")]
        void ChangeOrderImage(long coDocumento, long coImagem, decimal nuOrdem, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/RemoveImage", ReplyAction="http://tempuri.org/IImagemDocumentoService/RemoveImageResponse")]
        void RemoveImage(long coImagem, long coDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/RemoveImageWithUser", ReplyAction="http://tempuri.org/IImagemDocumentoService/RemoveImageWithUserResponse")]
        void RemoveImageWithUser(long coImagem, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioRemocao informacoesUsuarioRemocao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/LoadRlImagemDoc", ReplyAction="http://tempuri.org/IImagemDocumentoService/LoadRlImagemDocResponse")]
        WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO LoadRlImagemDoc(long coDocumento, long coImagem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/SalvarImagemDocumento", ReplyAction="http://tempuri.org/IImagemDocumentoService/SalvarImagemDocumentoResponse")]
        void SalvarImagemDocumento(WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO imagemDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Load", ReplyAction="http://tempuri.org/IImagemDocumentoService/LoadResponse")]
        WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO Load(WelvoZo.ProverImagem.Model.Pesquisa.ImagemDocumento imagemDocumento, string[] includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Filter", ReplyAction="http://tempuri.org/IImagemDocumentoService/FilterResponse")]
        WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO[] Filter(WelvoZo.ProverImagem.Model.Pesquisa.ImagemDocumento imagemDocumento, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, string[] includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/Delete", ReplyAction="http://tempuri.org/IImagemDocumentoService/DeleteResponse")]
        void Delete(WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO imagemDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/SaveLogImage", ReplyAction="http://tempuri.org/IImagemDocumentoService/SaveLogImageResponse")]
        void SaveLogImage(WelvoZo.ProverImagem.Model.TB_IMAGEM_LOG logImagem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemDocumentoService/PermiteAlteracaoDocumentoHcp", ReplyAction="http://tempuri.org/IImagemDocumentoService/PermiteAlteracaoDocumentoHcpResponse")]
        bool PermiteAlteracaoDocumentoHcp(long coDocumento);
    }
}
