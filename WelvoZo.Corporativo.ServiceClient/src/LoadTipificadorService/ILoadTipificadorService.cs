namespace WelvoZo.Corporativo.ServiceClient.LoadTipificadorService {
    
    
    /// <summary>
    /// Métodos de carregamento de imagens
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LoadTipificadorService.ILoadTipificadorService")]
    public interface ILoadTipificadorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/LoadImage", ReplyAction="http://tempuri.org/ILoadTipificadorService/LoadImageResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        long LoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/LoadImageEx", ReplyAction="http://tempuri.org/ILoadTipificadorService/LoadImageExResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        string LoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/FinalizaDocumentoEmc", ReplyAction="http://tempuri.org/ILoadTipificadorService/FinalizaDocumentoEmcResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        void FinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
    }
}
