namespace WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DistribuirImageServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>, WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService {
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginFilterDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndFilterDelegate;
        
        private System.Threading.SendOrPostCallback onFilterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImageDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImageDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImageLegadoDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImageLegadoDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageLegadoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImageThumbnailDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImageThumbnailDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageThumbnailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImageByIdAndUserDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImageByIdAndUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageByIdAndUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImageByIdAndDocumentUserDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImageByIdAndDocumentUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageByIdAndDocumentUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImagesAsPDFByDocWithUserDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImagesAsPDFByDocWithUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFByDocWithUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImagesAsPDFByDocPaiDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImagesAsPDFByDocPaiDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFByDocPaiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImagesAsPDFByListDocWithUserDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImagesAsPDFByListDocWithUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFByListDocWithUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImageAsPdfByFilesDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImageAsPdfByFilesDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageAsPdfByFilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImagesAsPDFDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImagesAsPDFDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImagesAsPDFWithDocumentAndUserDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImagesAsPDFWithDocumentAndUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginGetQtdeImagesDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndGetQtdeImagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetQtdeImagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginGetQtdeImagesAgrupadorDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndGetQtdeImagesAgrupadorDelegate;
        
        private System.Threading.SendOrPostCallback onGetQtdeImagesAgrupadorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginListarImagemDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndListarImagemDelegate;
        
        private System.Threading.SendOrPostCallback onListarImagemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginRequestImagesAsPDFFullTextExactDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndRequestImagesAsPDFFullTextExactDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFFullTextExactCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginPesquisaJuridicoDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndPesquisaJuridicoDelegate;
        
        private System.Threading.SendOrPostCallback onPesquisaJuridicoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate onBeginPesquisaJuridicoGetPageInfoDelegate;
        
        private System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate onEndPesquisaJuridicoGetPageInfoDelegate;
        
        private System.Threading.SendOrPostCallback onPesquisaJuridicoGetPageInfoCompletedDelegate;
        
        /// <remarks/>
        public DistribuirImageServiceClient() {
        }
        
        /// <remarks/>
        public DistribuirImageServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public DistribuirImageServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DistribuirImageServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DistribuirImageServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.FilterCompletedEventArgs> FilterCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageCompletedEventArgs> RequestImageCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageLegadoCompletedEventArgs> RequestImageLegadoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageThumbnailCompletedEventArgs> RequestImageThumbnailCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageByIdAndUserCompletedEventArgs> RequestImageByIdAndUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageByIdAndDocumentUserCompletedEventArgs> RequestImageByIdAndDocumentUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFByDocWithUserCompletedEventArgs> RequestImagesAsPDFByDocWithUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFByDocPaiCompletedEventArgs> RequestImagesAsPDFByDocPaiCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFByListDocWithUserCompletedEventArgs> RequestImagesAsPDFByListDocWithUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageAsPdfByFilesCompletedEventArgs> RequestImageAsPdfByFilesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFCompletedEventArgs> RequestImagesAsPDFCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFWithDocumentAndUserCompletedEventArgs> RequestImagesAsPDFWithDocumentAndUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.GetQtdeImagesCompletedEventArgs> GetQtdeImagesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.GetQtdeImagesAgrupadorCompletedEventArgs> GetQtdeImagesAgrupadorCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.ListarImagemCompletedEventArgs> ListarImagemCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFFullTextExactCompletedEventArgs> RequestImagesAsPDFFullTextExactCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.PesquisaJuridicoCompletedEventArgs> PesquisaJuridicoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.PesquisaJuridicoGetPageInfoCompletedEventArgs> PesquisaJuridicoGetPageInfoCompleted;
        
        /// <remarks/>
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM> Filter(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter1) {
            return base.Channel.Filter(filter1);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFilter(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFilter(filter, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM> EndFilter(System.IAsyncResult result) {
            return base.Channel.EndFilter(result);
        }
        
        private System.IAsyncResult OnBeginFilter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter = ((WelvoZo.ProverImagem.Model.Pesquisa.Imagem)(inValues[0]));
            return this.BeginFilter(filter, callback, asyncState);
        }
        
        private object[] OnEndFilter(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM> retVal = this.EndFilter(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFilterCompleted(object state) {
            if ((this.FilterCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.FilterCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.FilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FilterAsync(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter) {
            this.FilterAsync(filter, null);
        }
        
        /// <remarks/>
        public void FilterAsync(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter, object userState) {
            if ((this.onBeginFilterDelegate == null)) {
                this.onBeginFilterDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginFilter);
            }
            if ((this.onEndFilterDelegate == null)) {
                this.onEndFilterDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndFilter);
            }
            if ((this.onFilterCompletedDelegate == null)) {
                this.onFilterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFilterCompleted);
            }
            base.InvokeAsync(this.onBeginFilterDelegate, new object[] {
                        filter}, this.onEndFilterDelegate, this.onFilterCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImage(out string nomeDocumento, long coDocumento, int index, string extensaoEsperada) {
            return base.Channel.RequestImage(out nomeDocumento, coDocumento, index, extensaoEsperada);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImage(long coDocumento, int index, string extensaoEsperada, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImage(coDocumento, index, extensaoEsperada, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImage(out string nomeDocumento, System.IAsyncResult result) {
            return base.Channel.EndRequestImage(out nomeDocumento, result);
        }
        
        private System.IAsyncResult OnBeginRequestImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumento = ((long)(inValues[0]));
            int index = ((int)(inValues[1]));
            string extensaoEsperada = ((string)(inValues[2]));
            return this.BeginRequestImage(coDocumento, index, extensaoEsperada, callback, asyncState);
        }
        
        private object[] OnEndRequestImage(System.IAsyncResult result) {
            string nomeDocumento = this.GetDefaultValueForInitialization<string>();
            byte[] retVal = this.EndRequestImage(out nomeDocumento, result);
            return new object[] {
                    nomeDocumento,
                    retVal};
        }
        
        private void OnRequestImageCompleted(object state) {
            if ((this.RequestImageCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImageAsync(long coDocumento, int index, string extensaoEsperada) {
            this.RequestImageAsync(coDocumento, index, extensaoEsperada, null);
        }
        
        /// <remarks/>
        public void RequestImageAsync(long coDocumento, int index, string extensaoEsperada, object userState) {
            if ((this.onBeginRequestImageDelegate == null)) {
                this.onBeginRequestImageDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImage);
            }
            if ((this.onEndRequestImageDelegate == null)) {
                this.onEndRequestImageDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImage);
            }
            if ((this.onRequestImageCompletedDelegate == null)) {
                this.onRequestImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageDelegate, new object[] {
                        coDocumento,
                        index,
                        extensaoEsperada}, this.onEndRequestImageDelegate, this.onRequestImageCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImageLegado(out string nomeDocumento, string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada) {
            return base.Channel.RequestImageLegado(out nomeDocumento, nuDocumento, gdTipoDocumento, index, extensaoEsperada);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageLegado(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageLegado(nuDocumento, gdTipoDocumento, index, extensaoEsperada, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImageLegado(out string nomeDocumento, System.IAsyncResult result) {
            return base.Channel.EndRequestImageLegado(out nomeDocumento, result);
        }
        
        private System.IAsyncResult OnBeginRequestImageLegado(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nuDocumento = ((string)(inValues[0]));
            System.Guid gdTipoDocumento = ((System.Guid)(inValues[1]));
            int index = ((int)(inValues[2]));
            string extensaoEsperada = ((string)(inValues[3]));
            return this.BeginRequestImageLegado(nuDocumento, gdTipoDocumento, index, extensaoEsperada, callback, asyncState);
        }
        
        private object[] OnEndRequestImageLegado(System.IAsyncResult result) {
            string nomeDocumento = this.GetDefaultValueForInitialization<string>();
            byte[] retVal = this.EndRequestImageLegado(out nomeDocumento, result);
            return new object[] {
                    nomeDocumento,
                    retVal};
        }
        
        private void OnRequestImageLegadoCompleted(object state) {
            if ((this.RequestImageLegadoCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageLegadoCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageLegadoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImageLegadoAsync(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada) {
            this.RequestImageLegadoAsync(nuDocumento, gdTipoDocumento, index, extensaoEsperada, null);
        }
        
        /// <remarks/>
        public void RequestImageLegadoAsync(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada, object userState) {
            if ((this.onBeginRequestImageLegadoDelegate == null)) {
                this.onBeginRequestImageLegadoDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImageLegado);
            }
            if ((this.onEndRequestImageLegadoDelegate == null)) {
                this.onEndRequestImageLegadoDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImageLegado);
            }
            if ((this.onRequestImageLegadoCompletedDelegate == null)) {
                this.onRequestImageLegadoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageLegadoCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageLegadoDelegate, new object[] {
                        nuDocumento,
                        gdTipoDocumento,
                        index,
                        extensaoEsperada}, this.onEndRequestImageLegadoDelegate, this.onRequestImageLegadoCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImageThumbnail(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImageThumbnail(coImage, coDocumento, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageThumbnail(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageThumbnail(coImage, coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImageThumbnail(System.IAsyncResult result) {
            return base.Channel.EndRequestImageThumbnail(result);
        }
        
        private System.IAsyncResult OnBeginRequestImageThumbnail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coImage = ((long)(inValues[0]));
            long coDocumento = ((long)(inValues[1]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[2]));
            return this.BeginRequestImageThumbnail(coImage, coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImageThumbnail(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImageThumbnail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImageThumbnailCompleted(object state) {
            if ((this.RequestImageThumbnailCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageThumbnailCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageThumbnailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImageThumbnailAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImageThumbnailAsync(coImage, coDocumento, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImageThumbnailAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImageThumbnailDelegate == null)) {
                this.onBeginRequestImageThumbnailDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImageThumbnail);
            }
            if ((this.onEndRequestImageThumbnailDelegate == null)) {
                this.onEndRequestImageThumbnailDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImageThumbnail);
            }
            if ((this.onRequestImageThumbnailCompletedDelegate == null)) {
                this.onRequestImageThumbnailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageThumbnailCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageThumbnailDelegate, new object[] {
                        coImage,
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImageThumbnailDelegate, this.onRequestImageThumbnailCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImageByIdAndUser(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImageByIdAndUser(coImage, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageByIdAndUser(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageByIdAndUser(coImage, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImageByIdAndUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImageByIdAndUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImageByIdAndUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coImage = ((long)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImageByIdAndUser(coImage, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImageByIdAndUser(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImageByIdAndUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImageByIdAndUserCompleted(object state) {
            if ((this.RequestImageByIdAndUserCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageByIdAndUserCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageByIdAndUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImageByIdAndUserAsync(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImageByIdAndUserAsync(coImage, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImageByIdAndUserAsync(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImageByIdAndUserDelegate == null)) {
                this.onBeginRequestImageByIdAndUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImageByIdAndUser);
            }
            if ((this.onEndRequestImageByIdAndUserDelegate == null)) {
                this.onEndRequestImageByIdAndUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImageByIdAndUser);
            }
            if ((this.onRequestImageByIdAndUserCompletedDelegate == null)) {
                this.onRequestImageByIdAndUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageByIdAndUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageByIdAndUserDelegate, new object[] {
                        coImage,
                        infoUsuarioConsulta}, this.onEndRequestImageByIdAndUserDelegate, this.onRequestImageByIdAndUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImageByIdAndDocumentUser(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImageByIdAndDocumentUser(coImage, coDocumento, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageByIdAndDocumentUser(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageByIdAndDocumentUser(coImage, coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImageByIdAndDocumentUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImageByIdAndDocumentUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImageByIdAndDocumentUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coImage = ((long)(inValues[0]));
            long coDocumento = ((long)(inValues[1]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[2]));
            return this.BeginRequestImageByIdAndDocumentUser(coImage, coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImageByIdAndDocumentUser(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImageByIdAndDocumentUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImageByIdAndDocumentUserCompleted(object state) {
            if ((this.RequestImageByIdAndDocumentUserCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageByIdAndDocumentUserCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageByIdAndDocumentUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImageByIdAndDocumentUserAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImageByIdAndDocumentUserAsync(coImage, coDocumento, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImageByIdAndDocumentUserAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImageByIdAndDocumentUserDelegate == null)) {
                this.onBeginRequestImageByIdAndDocumentUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImageByIdAndDocumentUser);
            }
            if ((this.onEndRequestImageByIdAndDocumentUserDelegate == null)) {
                this.onEndRequestImageByIdAndDocumentUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImageByIdAndDocumentUser);
            }
            if ((this.onRequestImageByIdAndDocumentUserCompletedDelegate == null)) {
                this.onRequestImageByIdAndDocumentUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageByIdAndDocumentUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageByIdAndDocumentUserDelegate, new object[] {
                        coImage,
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImageByIdAndDocumentUserDelegate, this.onRequestImageByIdAndDocumentUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF RequestImagesAsPDFByDocWithUser(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFByDocWithUser(coDocumento, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFByDocWithUser(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFByDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF EndRequestImagesAsPDFByDocWithUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFByDocWithUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFByDocWithUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumento = ((long)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFByDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFByDocWithUser(System.IAsyncResult result) {
            WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF retVal = this.EndRequestImagesAsPDFByDocWithUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFByDocWithUserCompleted(object state) {
            if ((this.RequestImagesAsPDFByDocWithUserCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFByDocWithUserCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFByDocWithUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFByDocWithUserAsync(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFByDocWithUserAsync(coDocumento, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFByDocWithUserAsync(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFByDocWithUserDelegate == null)) {
                this.onBeginRequestImagesAsPDFByDocWithUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImagesAsPDFByDocWithUser);
            }
            if ((this.onEndRequestImagesAsPDFByDocWithUserDelegate == null)) {
                this.onEndRequestImagesAsPDFByDocWithUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImagesAsPDFByDocWithUser);
            }
            if ((this.onRequestImagesAsPDFByDocWithUserCompletedDelegate == null)) {
                this.onRequestImagesAsPDFByDocWithUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFByDocWithUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFByDocWithUserDelegate, new object[] {
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFByDocWithUserDelegate, this.onRequestImagesAsPDFByDocWithUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF RequestImagesAsPDFByDocPai(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFByDocPai(coDocumentoPai, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFByDocPai(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFByDocPai(coDocumentoPai, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF EndRequestImagesAsPDFByDocPai(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFByDocPai(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFByDocPai(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumentoPai = ((long)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFByDocPai(coDocumentoPai, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFByDocPai(System.IAsyncResult result) {
            WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF retVal = this.EndRequestImagesAsPDFByDocPai(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFByDocPaiCompleted(object state) {
            if ((this.RequestImagesAsPDFByDocPaiCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFByDocPaiCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFByDocPaiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFByDocPaiAsync(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFByDocPaiAsync(coDocumentoPai, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFByDocPaiAsync(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFByDocPaiDelegate == null)) {
                this.onBeginRequestImagesAsPDFByDocPaiDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImagesAsPDFByDocPai);
            }
            if ((this.onEndRequestImagesAsPDFByDocPaiDelegate == null)) {
                this.onEndRequestImagesAsPDFByDocPaiDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImagesAsPDFByDocPai);
            }
            if ((this.onRequestImagesAsPDFByDocPaiCompletedDelegate == null)) {
                this.onRequestImagesAsPDFByDocPaiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFByDocPaiCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFByDocPaiDelegate, new object[] {
                        coDocumentoPai,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFByDocPaiDelegate, this.onRequestImagesAsPDFByDocPaiCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF RequestImagesAsPDFByListDocWithUser(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFByListDocWithUser(coDocumento, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFByListDocWithUser(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFByListDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF EndRequestImagesAsPDFByListDocWithUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFByListDocWithUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFByListDocWithUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<long> coDocumento = ((System.Collections.ObjectModel.ObservableCollection<long>)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFByListDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFByListDocWithUser(System.IAsyncResult result) {
            WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.DocumentoPDF retVal = this.EndRequestImagesAsPDFByListDocWithUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFByListDocWithUserCompleted(object state) {
            if ((this.RequestImagesAsPDFByListDocWithUserCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFByListDocWithUserCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFByListDocWithUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFByListDocWithUserAsync(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFByListDocWithUserAsync(coDocumento, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFByListDocWithUserAsync(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFByListDocWithUserDelegate == null)) {
                this.onBeginRequestImagesAsPDFByListDocWithUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImagesAsPDFByListDocWithUser);
            }
            if ((this.onEndRequestImagesAsPDFByListDocWithUserDelegate == null)) {
                this.onEndRequestImagesAsPDFByListDocWithUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImagesAsPDFByListDocWithUser);
            }
            if ((this.onRequestImagesAsPDFByListDocWithUserCompletedDelegate == null)) {
                this.onRequestImagesAsPDFByListDocWithUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFByListDocWithUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFByListDocWithUserDelegate, new object[] {
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFByListDocWithUserDelegate, this.onRequestImagesAsPDFByListDocWithUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImageAsPdfByFiles(System.Collections.ObjectModel.ObservableCollection<string> imagens) {
            return base.Channel.RequestImageAsPdfByFiles(imagens);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageAsPdfByFiles(System.Collections.ObjectModel.ObservableCollection<string> imagens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageAsPdfByFiles(imagens, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImageAsPdfByFiles(System.IAsyncResult result) {
            return base.Channel.EndRequestImageAsPdfByFiles(result);
        }
        
        private System.IAsyncResult OnBeginRequestImageAsPdfByFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<string> imagens = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[0]));
            return this.BeginRequestImageAsPdfByFiles(imagens, callback, asyncState);
        }
        
        private object[] OnEndRequestImageAsPdfByFiles(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImageAsPdfByFiles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImageAsPdfByFilesCompleted(object state) {
            if ((this.RequestImageAsPdfByFilesCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageAsPdfByFilesCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImageAsPdfByFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImageAsPdfByFilesAsync(System.Collections.ObjectModel.ObservableCollection<string> imagens) {
            this.RequestImageAsPdfByFilesAsync(imagens, null);
        }
        
        /// <remarks/>
        public void RequestImageAsPdfByFilesAsync(System.Collections.ObjectModel.ObservableCollection<string> imagens, object userState) {
            if ((this.onBeginRequestImageAsPdfByFilesDelegate == null)) {
                this.onBeginRequestImageAsPdfByFilesDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImageAsPdfByFiles);
            }
            if ((this.onEndRequestImageAsPdfByFilesDelegate == null)) {
                this.onEndRequestImageAsPdfByFilesDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImageAsPdfByFiles);
            }
            if ((this.onRequestImageAsPdfByFilesCompletedDelegate == null)) {
                this.onRequestImageAsPdfByFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageAsPdfByFilesCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageAsPdfByFilesDelegate, new object[] {
                        imagens}, this.onEndRequestImageAsPdfByFilesDelegate, this.onRequestImageAsPdfByFilesCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImagesAsPDF(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDF(coImages, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDF(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDF(coImages, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImagesAsPDF(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDF(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDF(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<long> coImages = ((System.Collections.ObjectModel.ObservableCollection<long>)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDF(coImages, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDF(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImagesAsPDF(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFCompleted(object state) {
            if ((this.RequestImagesAsPDFCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFAsync(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFAsync(coImages, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFAsync(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFDelegate == null)) {
                this.onBeginRequestImagesAsPDFDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImagesAsPDF);
            }
            if ((this.onEndRequestImagesAsPDFDelegate == null)) {
                this.onEndRequestImagesAsPDFDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImagesAsPDF);
            }
            if ((this.onRequestImagesAsPDFCompletedDelegate == null)) {
                this.onRequestImagesAsPDFCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFDelegate, new object[] {
                        coImages,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFDelegate, this.onRequestImagesAsPDFCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImagesAsPDFWithDocumentAndUser(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFWithDocumentAndUser(imageDoctos, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFWithDocumentAndUser(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFWithDocumentAndUser(imageDoctos, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImagesAsPDFWithDocumentAndUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFWithDocumentAndUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFWithDocumentAndUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos = ((System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO>)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFWithDocumentAndUser(imageDoctos, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFWithDocumentAndUser(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImagesAsPDFWithDocumentAndUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFWithDocumentAndUserCompleted(object state) {
            if ((this.RequestImagesAsPDFWithDocumentAndUserCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFWithDocumentAndUserCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFWithDocumentAndUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFWithDocumentAndUserAsync(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFWithDocumentAndUserAsync(imageDoctos, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFWithDocumentAndUserAsync(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFWithDocumentAndUserDelegate == null)) {
                this.onBeginRequestImagesAsPDFWithDocumentAndUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImagesAsPDFWithDocumentAndUser);
            }
            if ((this.onEndRequestImagesAsPDFWithDocumentAndUserDelegate == null)) {
                this.onEndRequestImagesAsPDFWithDocumentAndUserDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImagesAsPDFWithDocumentAndUser);
            }
            if ((this.onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate == null)) {
                this.onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFWithDocumentAndUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFWithDocumentAndUserDelegate, new object[] {
                        imageDoctos,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFWithDocumentAndUserDelegate, this.onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int GetQtdeImages(long coDocumento) {
            return base.Channel.GetQtdeImages(coDocumento);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQtdeImages(long coDocumento, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQtdeImages(coDocumento, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetQtdeImages(System.IAsyncResult result) {
            return base.Channel.EndGetQtdeImages(result);
        }
        
        private System.IAsyncResult OnBeginGetQtdeImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumento = ((long)(inValues[0]));
            return this.BeginGetQtdeImages(coDocumento, callback, asyncState);
        }
        
        private object[] OnEndGetQtdeImages(System.IAsyncResult result) {
            int retVal = this.EndGetQtdeImages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQtdeImagesCompleted(object state) {
            if ((this.GetQtdeImagesCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQtdeImagesCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.GetQtdeImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetQtdeImagesAsync(long coDocumento) {
            this.GetQtdeImagesAsync(coDocumento, null);
        }
        
        /// <remarks/>
        public void GetQtdeImagesAsync(long coDocumento, object userState) {
            if ((this.onBeginGetQtdeImagesDelegate == null)) {
                this.onBeginGetQtdeImagesDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginGetQtdeImages);
            }
            if ((this.onEndGetQtdeImagesDelegate == null)) {
                this.onEndGetQtdeImagesDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndGetQtdeImages);
            }
            if ((this.onGetQtdeImagesCompletedDelegate == null)) {
                this.onGetQtdeImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQtdeImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetQtdeImagesDelegate, new object[] {
                        coDocumento}, this.onEndGetQtdeImagesDelegate, this.onGetQtdeImagesCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int GetQtdeImagesAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador) {
            return base.Channel.GetQtdeImagesAgrupador(agrupador);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQtdeImagesAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQtdeImagesAgrupador(agrupador, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetQtdeImagesAgrupador(System.IAsyncResult result) {
            return base.Channel.EndGetQtdeImagesAgrupador(result);
        }
        
        private System.IAsyncResult OnBeginGetQtdeImagesAgrupador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador = ((WelvoZo.Corporativo.POCO.Pesquisa.Agrupador)(inValues[0]));
            return this.BeginGetQtdeImagesAgrupador(agrupador, callback, asyncState);
        }
        
        private object[] OnEndGetQtdeImagesAgrupador(System.IAsyncResult result) {
            int retVal = this.EndGetQtdeImagesAgrupador(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQtdeImagesAgrupadorCompleted(object state) {
            if ((this.GetQtdeImagesAgrupadorCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQtdeImagesAgrupadorCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.GetQtdeImagesAgrupadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetQtdeImagesAgrupadorAsync(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador) {
            this.GetQtdeImagesAgrupadorAsync(agrupador, null);
        }
        
        /// <remarks/>
        public void GetQtdeImagesAgrupadorAsync(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador, object userState) {
            if ((this.onBeginGetQtdeImagesAgrupadorDelegate == null)) {
                this.onBeginGetQtdeImagesAgrupadorDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginGetQtdeImagesAgrupador);
            }
            if ((this.onEndGetQtdeImagesAgrupadorDelegate == null)) {
                this.onEndGetQtdeImagesAgrupadorDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndGetQtdeImagesAgrupador);
            }
            if ((this.onGetQtdeImagesAgrupadorCompletedDelegate == null)) {
                this.onGetQtdeImagesAgrupadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQtdeImagesAgrupadorCompleted);
            }
            base.InvokeAsync(this.onBeginGetQtdeImagesAgrupadorDelegate, new object[] {
                        agrupador}, this.onEndGetQtdeImagesAgrupadorDelegate, this.onGetQtdeImagesAgrupadorCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.ObjectModel.ObservableCollection<long> ListarImagem(long coDocumento, System.Nullable<byte> statusTipificador) {
            return base.Channel.ListarImagem(coDocumento, statusTipificador);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListarImagem(long coDocumento, System.Nullable<byte> statusTipificador, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListarImagem(coDocumento, statusTipificador, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<long> EndListarImagem(System.IAsyncResult result) {
            return base.Channel.EndListarImagem(result);
        }
        
        private System.IAsyncResult OnBeginListarImagem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumento = ((long)(inValues[0]));
            System.Nullable<byte> statusTipificador = ((System.Nullable<byte>)(inValues[1]));
            return this.BeginListarImagem(coDocumento, statusTipificador, callback, asyncState);
        }
        
        private object[] OnEndListarImagem(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<long> retVal = this.EndListarImagem(result);
            return new object[] {
                    retVal};
        }
        
        private void OnListarImagemCompleted(object state) {
            if ((this.ListarImagemCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.ListarImagemCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.ListarImagemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListarImagemAsync(long coDocumento, System.Nullable<byte> statusTipificador) {
            this.ListarImagemAsync(coDocumento, statusTipificador, null);
        }
        
        /// <remarks/>
        public void ListarImagemAsync(long coDocumento, System.Nullable<byte> statusTipificador, object userState) {
            if ((this.onBeginListarImagemDelegate == null)) {
                this.onBeginListarImagemDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginListarImagem);
            }
            if ((this.onEndListarImagemDelegate == null)) {
                this.onEndListarImagemDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndListarImagem);
            }
            if ((this.onListarImagemCompletedDelegate == null)) {
                this.onListarImagemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListarImagemCompleted);
            }
            base.InvokeAsync(this.onBeginListarImagemDelegate, new object[] {
                        coDocumento,
                        statusTipificador}, this.onEndListarImagemDelegate, this.onListarImagemCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public byte[] RequestImagesAsPDFFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFFullTextExact(usuario, documento, infoUsuarioConsulta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFFullTextExact(usuario, documento, infoUsuarioConsulta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestImagesAsPDFFullTextExact(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFFullTextExact(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFFullTextExact(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario = ((WelvoZo.Corporativo.POCO.Pesquisa.Usuario)(inValues[0]));
            WelvoZo.Corporativo.POCO.Pesquisa.Documento documento = ((WelvoZo.Corporativo.POCO.Pesquisa.Documento)(inValues[1]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[2]));
            return this.BeginRequestImagesAsPDFFullTextExact(usuario, documento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFFullTextExact(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestImagesAsPDFFullTextExact(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFFullTextExactCompleted(object state) {
            if ((this.RequestImagesAsPDFFullTextExactCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFFullTextExactCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.RequestImagesAsPDFFullTextExactCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFFullTextExactAsync(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFFullTextExactAsync(usuario, documento, infoUsuarioConsulta, null);
        }
        
        /// <remarks/>
        public void RequestImagesAsPDFFullTextExactAsync(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFFullTextExactDelegate == null)) {
                this.onBeginRequestImagesAsPDFFullTextExactDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginRequestImagesAsPDFFullTextExact);
            }
            if ((this.onEndRequestImagesAsPDFFullTextExactDelegate == null)) {
                this.onEndRequestImagesAsPDFFullTextExactDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndRequestImagesAsPDFFullTextExact);
            }
            if ((this.onRequestImagesAsPDFFullTextExactCompletedDelegate == null)) {
                this.onRequestImagesAsPDFFullTextExactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFFullTextExactCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFFullTextExactDelegate, new object[] {
                        usuario,
                        documento,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFFullTextExactDelegate, this.onRequestImagesAsPDFFullTextExactCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS> PesquisaJuridico(string query, System.Nullable<int> coImagem, int nuDocumento) {
            return base.Channel.PesquisaJuridico(query, coImagem, nuDocumento);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPesquisaJuridico(string query, System.Nullable<int> coImagem, int nuDocumento, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPesquisaJuridico(query, coImagem, nuDocumento, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS> EndPesquisaJuridico(System.IAsyncResult result) {
            return base.Channel.EndPesquisaJuridico(result);
        }
        
        private System.IAsyncResult OnBeginPesquisaJuridico(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string query = ((string)(inValues[0]));
            System.Nullable<int> coImagem = ((System.Nullable<int>)(inValues[1]));
            int nuDocumento = ((int)(inValues[2]));
            return this.BeginPesquisaJuridico(query, coImagem, nuDocumento, callback, asyncState);
        }
        
        private object[] OnEndPesquisaJuridico(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS> retVal = this.EndPesquisaJuridico(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPesquisaJuridicoCompleted(object state) {
            if ((this.PesquisaJuridicoCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.PesquisaJuridicoCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.PesquisaJuridicoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PesquisaJuridicoAsync(string query, System.Nullable<int> coImagem, int nuDocumento) {
            this.PesquisaJuridicoAsync(query, coImagem, nuDocumento, null);
        }
        
        /// <remarks/>
        public void PesquisaJuridicoAsync(string query, System.Nullable<int> coImagem, int nuDocumento, object userState) {
            if ((this.onBeginPesquisaJuridicoDelegate == null)) {
                this.onBeginPesquisaJuridicoDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginPesquisaJuridico);
            }
            if ((this.onEndPesquisaJuridicoDelegate == null)) {
                this.onEndPesquisaJuridicoDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndPesquisaJuridico);
            }
            if ((this.onPesquisaJuridicoCompletedDelegate == null)) {
                this.onPesquisaJuridicoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPesquisaJuridicoCompleted);
            }
            base.InvokeAsync(this.onBeginPesquisaJuridicoDelegate, new object[] {
                        query,
                        coImagem,
                        nuDocumento}, this.onEndPesquisaJuridicoDelegate, this.onPesquisaJuridicoCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO> PesquisaJuridicoGetPageInfo(int nuDocumento) {
            return base.Channel.PesquisaJuridicoGetPageInfo(nuDocumento);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPesquisaJuridicoGetPageInfo(int nuDocumento, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPesquisaJuridicoGetPageInfo(nuDocumento, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO> EndPesquisaJuridicoGetPageInfo(System.IAsyncResult result) {
            return base.Channel.EndPesquisaJuridicoGetPageInfo(result);
        }
        
        private System.IAsyncResult OnBeginPesquisaJuridicoGetPageInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int nuDocumento = ((int)(inValues[0]));
            return this.BeginPesquisaJuridicoGetPageInfo(nuDocumento, callback, asyncState);
        }
        
        private object[] OnEndPesquisaJuridicoGetPageInfo(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO> retVal = this.EndPesquisaJuridicoGetPageInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPesquisaJuridicoGetPageInfoCompleted(object state) {
            if ((this.PesquisaJuridicoGetPageInfoCompleted != null)) {
                System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.InvokeAsyncCompletedEventArgs)(state));
                this.PesquisaJuridicoGetPageInfoCompleted(this, new WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.PesquisaJuridicoGetPageInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PesquisaJuridicoGetPageInfoAsync(int nuDocumento) {
            this.PesquisaJuridicoGetPageInfoAsync(nuDocumento, null);
        }
        
        /// <remarks/>
        public void PesquisaJuridicoGetPageInfoAsync(int nuDocumento, object userState) {
            if ((this.onBeginPesquisaJuridicoGetPageInfoDelegate == null)) {
                this.onBeginPesquisaJuridicoGetPageInfoDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.BeginOperationDelegate(this.OnBeginPesquisaJuridicoGetPageInfo);
            }
            if ((this.onEndPesquisaJuridicoGetPageInfoDelegate == null)) {
                this.onEndPesquisaJuridicoGetPageInfoDelegate = new System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp.IDistribuirImageService>.EndOperationDelegate(this.OnEndPesquisaJuridicoGetPageInfo);
            }
            if ((this.onPesquisaJuridicoGetPageInfoCompletedDelegate == null)) {
                this.onPesquisaJuridicoGetPageInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPesquisaJuridicoGetPageInfoCompleted);
            }
            base.InvokeAsync(this.onBeginPesquisaJuridicoGetPageInfoDelegate, new object[] {
                        nuDocumento}, this.onEndPesquisaJuridicoGetPageInfoDelegate, this.onPesquisaJuridicoGetPageInfoCompletedDelegate, userState);
        }
    }
}
