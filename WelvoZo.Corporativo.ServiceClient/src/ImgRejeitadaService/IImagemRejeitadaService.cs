namespace WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ImgRejeitadaService.IImagemRejeitadaService")]
    public interface IImagemRejeitadaService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/LoadRejectedImage", ReplyAction="http://tempuri.org/IImagemRejeitadaService/LoadRejectedImageResponse")]
        long LoadRejectedImage(WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA imageRejeitada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/FiltrarImagemRejeitada", ReplyAction="http://tempuri.org/IImagemRejeitadaService/FiltrarImagemRejeitadaResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA> FiltrarImagemRejeitada(WelvoZo.ProverImagem.Model.Pesquisa.ImagemRejeitada filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl pgControl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/RequestRejectImage", ReplyAction="http://tempuri.org/IImagemRejeitadaService/RequestRejectImageResponse")]
        byte[] RequestRejectImage(long coSeqImage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/ReserveRejectImage", ReplyAction="http://tempuri.org/IImagemRejeitadaService/ReserveRejectImageResponse")]
        bool ReserveRejectImage(long coSeqImage, int coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/ProcessarImagem", ReplyAction="http://tempuri.org/IImagemRejeitadaService/ProcessarImagemResponse")]
        bool ProcessarImagem(long coSeqImagem, int coUsuario, string stErro, string complementoOp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/NextImageToProcess", ReplyAction="http://tempuri.org/IImagemRejeitadaService/NextImageToProcessResponse")]
        WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA NextImageToProcess(int coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/DesreservarImagem", ReplyAction="http://tempuri.org/IImagemRejeitadaService/DesreservarImagemResponse")]
        bool DesreservarImagem(long coImagem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/LoadProposta", ReplyAction="http://tempuri.org/IImagemRejeitadaService/LoadPropostaResponse")]
        WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA LoadProposta(string nuProposta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/LoadSinistro", ReplyAction="http://tempuri.org/IImagemRejeitadaService/LoadSinistroResponse")]
        WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA LoadSinistro(string nuSinistro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/RemoveImage", ReplyAction="http://tempuri.org/IImagemRejeitadaService/RemoveImageResponse")]
        bool RemoveImage(long coImagem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/ListTipoRejeicao", ReplyAction="http://tempuri.org/IImagemRejeitadaService/ListTipoRejeicaoResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TIPO_REJEICAO> ListTipoRejeicao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImagemRejeitadaService/ListNomeTrabalho", ReplyAction="http://tempuri.org/IImagemRejeitadaService/ListNomeTrabalhoResponse")]
        System.Collections.ObjectModel.ObservableCollection<string> ListNomeTrabalho();
    }
}
