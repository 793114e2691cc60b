namespace WelvoZo.Corporativo.ServiceClient.LoadTipificadorServiceNetTcp {
    
    
    /// <summary>
    /// Métodos de carregamento de imagens
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LoadTipificadorServiceNetTcp.ILoadTipificadorService")]
    public interface ILoadTipificadorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/LoadImage", ReplyAction="http://tempuri.org/ILoadTipificadorService/LoadImageResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        long LoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILoadTipificadorService/LoadImage", ReplyAction="http://tempuri.org/ILoadTipificadorService/LoadImageResponse")]
        System.IAsyncResult BeginLoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image, System.AsyncCallback callback, object asyncState);
        
        long EndLoadImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/LoadImageEx", ReplyAction="http://tempuri.org/ILoadTipificadorService/LoadImageExResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        string LoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILoadTipificadorService/LoadImageEx", ReplyAction="http://tempuri.org/ILoadTipificadorService/LoadImageExResponse")]
        System.IAsyncResult BeginLoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image, System.AsyncCallback callback, object asyncState);
        
        string EndLoadImageEx(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/FinalizaDocumentoEmc", ReplyAction="http://tempuri.org/ILoadTipificadorService/FinalizaDocumentoEmcResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Allowed)]
        void FinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILoadTipificadorService/FinalizaDocumentoEmc", ReplyAction="http://tempuri.org/ILoadTipificadorService/FinalizaDocumentoEmcResponse")]
        System.IAsyncResult BeginFinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image, System.AsyncCallback callback, object asyncState);
        
        void EndFinalizaDocumentoEmc(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadTipificadorService/TesteTipificador", ReplyAction="http://tempuri.org/ILoadTipificadorService/TesteTipificadorResponse")]
        int TesteTipificador(int i);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILoadTipificadorService/TesteTipificador", ReplyAction="http://tempuri.org/ILoadTipificadorService/TesteTipificadorResponse")]
        System.IAsyncResult BeginTesteTipificador(int i, System.AsyncCallback callback, object asyncState);
        
        int EndTesteTipificador(System.IAsyncResult result);
    }
}
