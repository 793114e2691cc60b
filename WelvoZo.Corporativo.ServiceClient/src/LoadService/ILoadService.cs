namespace WelvoZo.Corporativo.ServiceClient.LoadService {
    
    
    /// <summary>
    /// Métodos de carregamento de imagens
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LoadService.ILoadService")]
    public interface ILoadService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadService/LoadImage", ReplyAction="http://tempuri.org/ILoadService/LoadImageResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        long LoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadService/LoadImageEx", ReplyAction="http://tempuri.org/ILoadService/LoadImageExResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        string LoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadService/FinalizaDocumentoEmc", ReplyAction="http://tempuri.org/ILoadService/FinalizaDocumentoEmcResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        void FinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadService/LoadImages", ReplyAction="http://tempuri.org/ILoadService/LoadImagesResponse")]
        long LoadImages(WelvoZo.ProverImagem.Model.LoadImageDataContract[] images);
    }
}
