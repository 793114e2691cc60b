namespace WelvoZo.Corporativo.ServiceClient.DistribuirImageService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IDistribuirImageService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DistribuirImageServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.DistribuirImageService.IDistribuirImageService>, WelvoZo.Corporativo.ServiceClient.DistribuirImageService.IDistribuirImageService {
        
        private BeginOperationDelegate onBeginFilterDelegate;
        
        private EndOperationDelegate onEndFilterDelegate;
        
        private System.Threading.SendOrPostCallback onFilterCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImageDelegate;
        
        private EndOperationDelegate onEndRequestImageDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImageLegadoDelegate;
        
        private EndOperationDelegate onEndRequestImageLegadoDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageLegadoCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImageThumbnailDelegate;
        
        private EndOperationDelegate onEndRequestImageThumbnailDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageThumbnailCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImageByIdAndUserDelegate;
        
        private EndOperationDelegate onEndRequestImageByIdAndUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageByIdAndUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImageByIdAndDocumentUserDelegate;
        
        private EndOperationDelegate onEndRequestImageByIdAndDocumentUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageByIdAndDocumentUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImagesAsPDFByDocWithUserDelegate;
        
        private EndOperationDelegate onEndRequestImagesAsPDFByDocWithUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFByDocWithUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImagesAsPDFByDocPaiDelegate;
        
        private EndOperationDelegate onEndRequestImagesAsPDFByDocPaiDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFByDocPaiCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImagesAsPDFByListDocWithUserDelegate;
        
        private EndOperationDelegate onEndRequestImagesAsPDFByListDocWithUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFByListDocWithUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImageAsPdfByFilesDelegate;
        
        private EndOperationDelegate onEndRequestImageAsPdfByFilesDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImageAsPdfByFilesCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImagesAsPDFDelegate;
        
        private EndOperationDelegate onEndRequestImagesAsPDFDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImagesAsPDFWithDocumentAndUserDelegate;
        
        private EndOperationDelegate onEndRequestImagesAsPDFWithDocumentAndUserDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetQtdeImagesDelegate;
        
        private EndOperationDelegate onEndGetQtdeImagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetQtdeImagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetQtdeImagesAgrupadorDelegate;
        
        private EndOperationDelegate onEndGetQtdeImagesAgrupadorDelegate;
        
        private System.Threading.SendOrPostCallback onGetQtdeImagesAgrupadorCompletedDelegate;
        
        private BeginOperationDelegate onBeginListarImagemDelegate;
        
        private EndOperationDelegate onEndListarImagemDelegate;
        
        private System.Threading.SendOrPostCallback onListarImagemCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestImagesAsPDFFullTextExactDelegate;
        
        private EndOperationDelegate onEndRequestImagesAsPDFFullTextExactDelegate;
        
        private System.Threading.SendOrPostCallback onRequestImagesAsPDFFullTextExactCompletedDelegate;
        
        private BeginOperationDelegate onBeginPesquisaJuridicoDelegate;
        
        private EndOperationDelegate onEndPesquisaJuridicoDelegate;
        
        private System.Threading.SendOrPostCallback onPesquisaJuridicoCompletedDelegate;
        
        private BeginOperationDelegate onBeginPesquisaJuridicoGetPageInfoDelegate;
        
        private EndOperationDelegate onEndPesquisaJuridicoGetPageInfoDelegate;
        
        private System.Threading.SendOrPostCallback onPesquisaJuridicoGetPageInfoCompletedDelegate;
        
        public DistribuirImageServiceClient() {
        }
        
        public DistribuirImageServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DistribuirImageServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DistribuirImageServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DistribuirImageServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<FilterCompletedEventArgs> FilterCompleted;
        
        public event System.EventHandler<RequestImageCompletedEventArgs> RequestImageCompleted;
        
        public event System.EventHandler<RequestImageLegadoCompletedEventArgs> RequestImageLegadoCompleted;
        
        public event System.EventHandler<RequestImageThumbnailCompletedEventArgs> RequestImageThumbnailCompleted;
        
        public event System.EventHandler<RequestImageByIdAndUserCompletedEventArgs> RequestImageByIdAndUserCompleted;
        
        public event System.EventHandler<RequestImageByIdAndDocumentUserCompletedEventArgs> RequestImageByIdAndDocumentUserCompleted;
        
        public event System.EventHandler<RequestImagesAsPDFByDocWithUserCompletedEventArgs> RequestImagesAsPDFByDocWithUserCompleted;
        
        public event System.EventHandler<RequestImagesAsPDFByDocPaiCompletedEventArgs> RequestImagesAsPDFByDocPaiCompleted;
        
        public event System.EventHandler<RequestImagesAsPDFByListDocWithUserCompletedEventArgs> RequestImagesAsPDFByListDocWithUserCompleted;
        
        public event System.EventHandler<RequestImageAsPdfByFilesCompletedEventArgs> RequestImageAsPdfByFilesCompleted;
        
        public event System.EventHandler<RequestImagesAsPDFCompletedEventArgs> RequestImagesAsPDFCompleted;
        
        public event System.EventHandler<RequestImagesAsPDFWithDocumentAndUserCompletedEventArgs> RequestImagesAsPDFWithDocumentAndUserCompleted;
        
        public event System.EventHandler<GetQtdeImagesCompletedEventArgs> GetQtdeImagesCompleted;
        
        public event System.EventHandler<GetQtdeImagesAgrupadorCompletedEventArgs> GetQtdeImagesAgrupadorCompleted;
        
        public event System.EventHandler<ListarImagemCompletedEventArgs> ListarImagemCompleted;
        
        public event System.EventHandler<RequestImagesAsPDFFullTextExactCompletedEventArgs> RequestImagesAsPDFFullTextExactCompleted;
        
        public event System.EventHandler<PesquisaJuridicoCompletedEventArgs> PesquisaJuridicoCompleted;
        
        public event System.EventHandler<PesquisaJuridicoGetPageInfoCompletedEventArgs> PesquisaJuridicoGetPageInfoCompleted;
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM> Filter(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter1) {
            return base.Channel.Filter(filter1);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFilter(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFilter(filter, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FilterCompleted(this, new FilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FilterAsync(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter) {
            this.FilterAsync(filter, null);
        }
        
        public void FilterAsync(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter, object userState) {
            if ((this.onBeginFilterDelegate == null)) {
                this.onBeginFilterDelegate = new BeginOperationDelegate(this.OnBeginFilter);
            }
            if ((this.onEndFilterDelegate == null)) {
                this.onEndFilterDelegate = new EndOperationDelegate(this.OnEndFilter);
            }
            if ((this.onFilterCompletedDelegate == null)) {
                this.onFilterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFilterCompleted);
            }
            base.InvokeAsync(this.onBeginFilterDelegate, new object[] {
                        filter}, this.onEndFilterDelegate, this.onFilterCompletedDelegate, userState);
        }
        
        public byte[] RequestImage(out string nomeDocumento, long coDocumento, int index, string extensaoEsperada) {
            return base.Channel.RequestImage(out nomeDocumento, coDocumento, index, extensaoEsperada);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImage(long coDocumento, int index, string extensaoEsperada, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImage(coDocumento, index, extensaoEsperada, callback, asyncState);
        }
        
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
            string nomeDocumento = base.GetDefaultValueForInitialization<string>();
            byte[] retVal = this.EndRequestImage(out nomeDocumento, result);
            return new object[] {
                    nomeDocumento,
                    retVal};
        }
        
        private void OnRequestImageCompleted(object state) {
            if ((this.RequestImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageCompleted(this, new RequestImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImageAsync(long coDocumento, int index, string extensaoEsperada) {
            this.RequestImageAsync(coDocumento, index, extensaoEsperada, null);
        }
        
        public void RequestImageAsync(long coDocumento, int index, string extensaoEsperada, object userState) {
            if ((this.onBeginRequestImageDelegate == null)) {
                this.onBeginRequestImageDelegate = new BeginOperationDelegate(this.OnBeginRequestImage);
            }
            if ((this.onEndRequestImageDelegate == null)) {
                this.onEndRequestImageDelegate = new EndOperationDelegate(this.OnEndRequestImage);
            }
            if ((this.onRequestImageCompletedDelegate == null)) {
                this.onRequestImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageDelegate, new object[] {
                        coDocumento,
                        index,
                        extensaoEsperada}, this.onEndRequestImageDelegate, this.onRequestImageCompletedDelegate, userState);
        }
        
        public byte[] RequestImageLegado(out string nomeDocumento, string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada) {
            return base.Channel.RequestImageLegado(out nomeDocumento, nuDocumento, gdTipoDocumento, index, extensaoEsperada);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageLegado(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageLegado(nuDocumento, gdTipoDocumento, index, extensaoEsperada, callback, asyncState);
        }
        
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
            string nomeDocumento = base.GetDefaultValueForInitialization<string>();
            byte[] retVal = this.EndRequestImageLegado(out nomeDocumento, result);
            return new object[] {
                    nomeDocumento,
                    retVal};
        }
        
        private void OnRequestImageLegadoCompleted(object state) {
            if ((this.RequestImageLegadoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageLegadoCompleted(this, new RequestImageLegadoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImageLegadoAsync(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada) {
            this.RequestImageLegadoAsync(nuDocumento, gdTipoDocumento, index, extensaoEsperada, null);
        }
        
        public void RequestImageLegadoAsync(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada, object userState) {
            if ((this.onBeginRequestImageLegadoDelegate == null)) {
                this.onBeginRequestImageLegadoDelegate = new BeginOperationDelegate(this.OnBeginRequestImageLegado);
            }
            if ((this.onEndRequestImageLegadoDelegate == null)) {
                this.onEndRequestImageLegadoDelegate = new EndOperationDelegate(this.OnEndRequestImageLegado);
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
        
        public byte[] RequestImageThumbnail(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            try {
                return base.Channel.RequestImageThumbnail(coImage, coDocumento, infoUsuarioConsulta);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageThumbnail(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageThumbnail(coImage, coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageThumbnailCompleted(this, new RequestImageThumbnailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImageThumbnailAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImageThumbnailAsync(coImage, coDocumento, infoUsuarioConsulta, null);
        }
        
        public void RequestImageThumbnailAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImageThumbnailDelegate == null)) {
                this.onBeginRequestImageThumbnailDelegate = new BeginOperationDelegate(this.OnBeginRequestImageThumbnail);
            }
            if ((this.onEndRequestImageThumbnailDelegate == null)) {
                this.onEndRequestImageThumbnailDelegate = new EndOperationDelegate(this.OnEndRequestImageThumbnail);
            }
            if ((this.onRequestImageThumbnailCompletedDelegate == null)) {
                this.onRequestImageThumbnailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageThumbnailCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageThumbnailDelegate, new object[] {
                        coImage,
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImageThumbnailDelegate, this.onRequestImageThumbnailCompletedDelegate, userState);
        }
        
        public byte[] RequestImageByIdAndUser(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImageByIdAndUser(coImage, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageByIdAndUser(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageByIdAndUser(coImage, infoUsuarioConsulta, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageByIdAndUserCompleted(this, new RequestImageByIdAndUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImageByIdAndUserAsync(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImageByIdAndUserAsync(coImage, infoUsuarioConsulta, null);
        }
        
        public void RequestImageByIdAndUserAsync(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImageByIdAndUserDelegate == null)) {
                this.onBeginRequestImageByIdAndUserDelegate = new BeginOperationDelegate(this.OnBeginRequestImageByIdAndUser);
            }
            if ((this.onEndRequestImageByIdAndUserDelegate == null)) {
                this.onEndRequestImageByIdAndUserDelegate = new EndOperationDelegate(this.OnEndRequestImageByIdAndUser);
            }
            if ((this.onRequestImageByIdAndUserCompletedDelegate == null)) {
                this.onRequestImageByIdAndUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageByIdAndUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageByIdAndUserDelegate, new object[] {
                        coImage,
                        infoUsuarioConsulta}, this.onEndRequestImageByIdAndUserDelegate, this.onRequestImageByIdAndUserCompletedDelegate, userState);
        }
        
        public byte[] RequestImageByIdAndDocumentUser(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImageByIdAndDocumentUser(coImage, coDocumento, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageByIdAndDocumentUser(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageByIdAndDocumentUser(coImage, coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageByIdAndDocumentUserCompleted(this, new RequestImageByIdAndDocumentUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImageByIdAndDocumentUserAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImageByIdAndDocumentUserAsync(coImage, coDocumento, infoUsuarioConsulta, null);
        }
        
        public void RequestImageByIdAndDocumentUserAsync(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImageByIdAndDocumentUserDelegate == null)) {
                this.onBeginRequestImageByIdAndDocumentUserDelegate = new BeginOperationDelegate(this.OnBeginRequestImageByIdAndDocumentUser);
            }
            if ((this.onEndRequestImageByIdAndDocumentUserDelegate == null)) {
                this.onEndRequestImageByIdAndDocumentUserDelegate = new EndOperationDelegate(this.OnEndRequestImageByIdAndDocumentUser);
            }
            if ((this.onRequestImageByIdAndDocumentUserCompletedDelegate == null)) {
                this.onRequestImageByIdAndDocumentUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageByIdAndDocumentUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageByIdAndDocumentUserDelegate, new object[] {
                        coImage,
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImageByIdAndDocumentUserDelegate, this.onRequestImageByIdAndDocumentUserCompletedDelegate, userState);
        }
        
        public WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF RequestImagesAsPDFByDocWithUser(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFByDocWithUser(coDocumento, infoUsuarioConsulta);
        }

        public string RequestImagesAsPDFByDocTeste(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta)
        {
            return base.Channel.RequestImagesAsPDFByDocTeste(coDocumento, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFByDocWithUser(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFByDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF EndRequestImagesAsPDFByDocWithUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFByDocWithUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFByDocWithUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumento = ((long)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFByDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFByDocWithUser(System.IAsyncResult result) {
            WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF retVal = this.EndRequestImagesAsPDFByDocWithUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFByDocWithUserCompleted(object state) {
            if ((this.RequestImagesAsPDFByDocWithUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFByDocWithUserCompleted(this, new RequestImagesAsPDFByDocWithUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImagesAsPDFByDocWithUserAsync(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFByDocWithUserAsync(coDocumento, infoUsuarioConsulta, null);
        }
        
        public void RequestImagesAsPDFByDocWithUserAsync(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFByDocWithUserDelegate == null)) {
                this.onBeginRequestImagesAsPDFByDocWithUserDelegate = new BeginOperationDelegate(this.OnBeginRequestImagesAsPDFByDocWithUser);
            }
            if ((this.onEndRequestImagesAsPDFByDocWithUserDelegate == null)) {
                this.onEndRequestImagesAsPDFByDocWithUserDelegate = new EndOperationDelegate(this.OnEndRequestImagesAsPDFByDocWithUser);
            }
            if ((this.onRequestImagesAsPDFByDocWithUserCompletedDelegate == null)) {
                this.onRequestImagesAsPDFByDocWithUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFByDocWithUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFByDocWithUserDelegate, new object[] {
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFByDocWithUserDelegate, this.onRequestImagesAsPDFByDocWithUserCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF> RequestImagesAsPDFByDocPai(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFByDocPai(coDocumentoPai, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFByDocPai(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFByDocPai(coDocumentoPai, infoUsuarioConsulta, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF> EndRequestImagesAsPDFByDocPai(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFByDocPai(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFByDocPai(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long coDocumentoPai = ((long)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFByDocPai(coDocumentoPai, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFByDocPai(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF> retVal = this.EndRequestImagesAsPDFByDocPai(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFByDocPaiCompleted(object state) {
            if ((this.RequestImagesAsPDFByDocPaiCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFByDocPaiCompleted(this, new RequestImagesAsPDFByDocPaiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImagesAsPDFByDocPaiAsync(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFByDocPaiAsync(coDocumentoPai, infoUsuarioConsulta, null);
        }
        
        public void RequestImagesAsPDFByDocPaiAsync(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFByDocPaiDelegate == null)) {
                this.onBeginRequestImagesAsPDFByDocPaiDelegate = new BeginOperationDelegate(this.OnBeginRequestImagesAsPDFByDocPai);
            }
            if ((this.onEndRequestImagesAsPDFByDocPaiDelegate == null)) {
                this.onEndRequestImagesAsPDFByDocPaiDelegate = new EndOperationDelegate(this.OnEndRequestImagesAsPDFByDocPai);
            }
            if ((this.onRequestImagesAsPDFByDocPaiCompletedDelegate == null)) {
                this.onRequestImagesAsPDFByDocPaiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFByDocPaiCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFByDocPaiDelegate, new object[] {
                        coDocumentoPai,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFByDocPaiDelegate, this.onRequestImagesAsPDFByDocPaiCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF> RequestImagesAsPDFByListDocWithUser(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFByListDocWithUser(coDocumento, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFByListDocWithUser(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFByListDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF> EndRequestImagesAsPDFByListDocWithUser(System.IAsyncResult result) {
            return base.Channel.EndRequestImagesAsPDFByListDocWithUser(result);
        }
        
        private System.IAsyncResult OnBeginRequestImagesAsPDFByListDocWithUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<long> coDocumento = ((System.Collections.ObjectModel.ObservableCollection<long>)(inValues[0]));
            WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta = ((WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta)(inValues[1]));
            return this.BeginRequestImagesAsPDFByListDocWithUser(coDocumento, infoUsuarioConsulta, callback, asyncState);
        }
        
        private object[] OnEndRequestImagesAsPDFByListDocWithUser(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.Retorno.DocumentoPDF> retVal = this.EndRequestImagesAsPDFByListDocWithUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestImagesAsPDFByListDocWithUserCompleted(object state) {
            if ((this.RequestImagesAsPDFByListDocWithUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFByListDocWithUserCompleted(this, new RequestImagesAsPDFByListDocWithUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImagesAsPDFByListDocWithUserAsync(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFByListDocWithUserAsync(coDocumento, infoUsuarioConsulta, null);
        }
        
        public void RequestImagesAsPDFByListDocWithUserAsync(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFByListDocWithUserDelegate == null)) {
                this.onBeginRequestImagesAsPDFByListDocWithUserDelegate = new BeginOperationDelegate(this.OnBeginRequestImagesAsPDFByListDocWithUser);
            }
            if ((this.onEndRequestImagesAsPDFByListDocWithUserDelegate == null)) {
                this.onEndRequestImagesAsPDFByListDocWithUserDelegate = new EndOperationDelegate(this.OnEndRequestImagesAsPDFByListDocWithUser);
            }
            if ((this.onRequestImagesAsPDFByListDocWithUserCompletedDelegate == null)) {
                this.onRequestImagesAsPDFByListDocWithUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFByListDocWithUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFByListDocWithUserDelegate, new object[] {
                        coDocumento,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFByListDocWithUserDelegate, this.onRequestImagesAsPDFByListDocWithUserCompletedDelegate, userState);
        }
        
        public byte[] RequestImageAsPdfByFiles(System.Collections.ObjectModel.ObservableCollection<string> imagens) {
            return base.Channel.RequestImageAsPdfByFiles(imagens);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImageAsPdfByFiles(System.Collections.ObjectModel.ObservableCollection<string> imagens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImageAsPdfByFiles(imagens, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImageAsPdfByFilesCompleted(this, new RequestImageAsPdfByFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImageAsPdfByFilesAsync(System.Collections.ObjectModel.ObservableCollection<string> imagens) {
            this.RequestImageAsPdfByFilesAsync(imagens, null);
        }
        
        public void RequestImageAsPdfByFilesAsync(System.Collections.ObjectModel.ObservableCollection<string> imagens, object userState) {
            if ((this.onBeginRequestImageAsPdfByFilesDelegate == null)) {
                this.onBeginRequestImageAsPdfByFilesDelegate = new BeginOperationDelegate(this.OnBeginRequestImageAsPdfByFiles);
            }
            if ((this.onEndRequestImageAsPdfByFilesDelegate == null)) {
                this.onEndRequestImageAsPdfByFilesDelegate = new EndOperationDelegate(this.OnEndRequestImageAsPdfByFiles);
            }
            if ((this.onRequestImageAsPdfByFilesCompletedDelegate == null)) {
                this.onRequestImageAsPdfByFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImageAsPdfByFilesCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImageAsPdfByFilesDelegate, new object[] {
                        imagens}, this.onEndRequestImageAsPdfByFilesDelegate, this.onRequestImageAsPdfByFilesCompletedDelegate, userState);
        }
        
        public byte[] RequestImagesAsPDF(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDF(coImages, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDF(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDF(coImages, infoUsuarioConsulta, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFCompleted(this, new RequestImagesAsPDFCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImagesAsPDFAsync(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFAsync(coImages, infoUsuarioConsulta, null);
        }
        
        public void RequestImagesAsPDFAsync(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFDelegate == null)) {
                this.onBeginRequestImagesAsPDFDelegate = new BeginOperationDelegate(this.OnBeginRequestImagesAsPDF);
            }
            if ((this.onEndRequestImagesAsPDFDelegate == null)) {
                this.onEndRequestImagesAsPDFDelegate = new EndOperationDelegate(this.OnEndRequestImagesAsPDF);
            }
            if ((this.onRequestImagesAsPDFCompletedDelegate == null)) {
                this.onRequestImagesAsPDFCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFDelegate, new object[] {
                        coImages,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFDelegate, this.onRequestImagesAsPDFCompletedDelegate, userState);
        }
        
        public byte[] RequestImagesAsPDFWithDocumentAndUser(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFWithDocumentAndUser(imageDoctos, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFWithDocumentAndUser(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFWithDocumentAndUser(imageDoctos, infoUsuarioConsulta, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFWithDocumentAndUserCompleted(this, new RequestImagesAsPDFWithDocumentAndUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImagesAsPDFWithDocumentAndUserAsync(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFWithDocumentAndUserAsync(imageDoctos, infoUsuarioConsulta, null);
        }
        
        public void RequestImagesAsPDFWithDocumentAndUserAsync(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFWithDocumentAndUserDelegate == null)) {
                this.onBeginRequestImagesAsPDFWithDocumentAndUserDelegate = new BeginOperationDelegate(this.OnBeginRequestImagesAsPDFWithDocumentAndUser);
            }
            if ((this.onEndRequestImagesAsPDFWithDocumentAndUserDelegate == null)) {
                this.onEndRequestImagesAsPDFWithDocumentAndUserDelegate = new EndOperationDelegate(this.OnEndRequestImagesAsPDFWithDocumentAndUser);
            }
            if ((this.onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate == null)) {
                this.onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFWithDocumentAndUserCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFWithDocumentAndUserDelegate, new object[] {
                        imageDoctos,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFWithDocumentAndUserDelegate, this.onRequestImagesAsPDFWithDocumentAndUserCompletedDelegate, userState);
        }
        
        public int GetQtdeImages(long coDocumento) {
            return base.Channel.GetQtdeImages(coDocumento);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQtdeImages(long coDocumento, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQtdeImages(coDocumento, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetQtdeImagesCompleted(this, new GetQtdeImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQtdeImagesAsync(long coDocumento) {
            this.GetQtdeImagesAsync(coDocumento, null);
        }
        
        public void GetQtdeImagesAsync(long coDocumento, object userState) {
            if ((this.onBeginGetQtdeImagesDelegate == null)) {
                this.onBeginGetQtdeImagesDelegate = new BeginOperationDelegate(this.OnBeginGetQtdeImages);
            }
            if ((this.onEndGetQtdeImagesDelegate == null)) {
                this.onEndGetQtdeImagesDelegate = new EndOperationDelegate(this.OnEndGetQtdeImages);
            }
            if ((this.onGetQtdeImagesCompletedDelegate == null)) {
                this.onGetQtdeImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQtdeImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetQtdeImagesDelegate, new object[] {
                        coDocumento}, this.onEndGetQtdeImagesDelegate, this.onGetQtdeImagesCompletedDelegate, userState);
        }
        
        public int GetQtdeImagesAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador) {
            return base.Channel.GetQtdeImagesAgrupador(agrupador);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQtdeImagesAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQtdeImagesAgrupador(agrupador, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetQtdeImagesAgrupadorCompleted(this, new GetQtdeImagesAgrupadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQtdeImagesAgrupadorAsync(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador) {
            this.GetQtdeImagesAgrupadorAsync(agrupador, null);
        }
        
        public void GetQtdeImagesAgrupadorAsync(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador, object userState) {
            if ((this.onBeginGetQtdeImagesAgrupadorDelegate == null)) {
                this.onBeginGetQtdeImagesAgrupadorDelegate = new BeginOperationDelegate(this.OnBeginGetQtdeImagesAgrupador);
            }
            if ((this.onEndGetQtdeImagesAgrupadorDelegate == null)) {
                this.onEndGetQtdeImagesAgrupadorDelegate = new EndOperationDelegate(this.OnEndGetQtdeImagesAgrupador);
            }
            if ((this.onGetQtdeImagesAgrupadorCompletedDelegate == null)) {
                this.onGetQtdeImagesAgrupadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQtdeImagesAgrupadorCompleted);
            }
            base.InvokeAsync(this.onBeginGetQtdeImagesAgrupadorDelegate, new object[] {
                        agrupador}, this.onEndGetQtdeImagesAgrupadorDelegate, this.onGetQtdeImagesAgrupadorCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<long> ListarImagem(long coDocumento, System.Nullable<byte> statusTipificador) {
            return base.Channel.ListarImagem(coDocumento, statusTipificador);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListarImagem(long coDocumento, System.Nullable<byte> statusTipificador, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListarImagem(coDocumento, statusTipificador, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListarImagemCompleted(this, new ListarImagemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListarImagemAsync(long coDocumento, System.Nullable<byte> statusTipificador) {
            this.ListarImagemAsync(coDocumento, statusTipificador, null);
        }
        
        public void ListarImagemAsync(long coDocumento, System.Nullable<byte> statusTipificador, object userState) {
            if ((this.onBeginListarImagemDelegate == null)) {
                this.onBeginListarImagemDelegate = new BeginOperationDelegate(this.OnBeginListarImagem);
            }
            if ((this.onEndListarImagemDelegate == null)) {
                this.onEndListarImagemDelegate = new EndOperationDelegate(this.OnEndListarImagem);
            }
            if ((this.onListarImagemCompletedDelegate == null)) {
                this.onListarImagemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListarImagemCompleted);
            }
            base.InvokeAsync(this.onBeginListarImagemDelegate, new object[] {
                        coDocumento,
                        statusTipificador}, this.onEndListarImagemDelegate, this.onListarImagemCompletedDelegate, userState);
        }
        
        public byte[] RequestImagesAsPDFFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.RequestImagesAsPDFFullTextExact(usuario, documento, infoUsuarioConsulta);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestImagesAsPDFFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestImagesAsPDFFullTextExact(usuario, documento, infoUsuarioConsulta, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestImagesAsPDFFullTextExactCompleted(this, new RequestImagesAsPDFFullTextExactCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestImagesAsPDFFullTextExactAsync(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            this.RequestImagesAsPDFFullTextExactAsync(usuario, documento, infoUsuarioConsulta, null);
        }
        
        public void RequestImagesAsPDFFullTextExactAsync(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, object userState) {
            if ((this.onBeginRequestImagesAsPDFFullTextExactDelegate == null)) {
                this.onBeginRequestImagesAsPDFFullTextExactDelegate = new BeginOperationDelegate(this.OnBeginRequestImagesAsPDFFullTextExact);
            }
            if ((this.onEndRequestImagesAsPDFFullTextExactDelegate == null)) {
                this.onEndRequestImagesAsPDFFullTextExactDelegate = new EndOperationDelegate(this.OnEndRequestImagesAsPDFFullTextExact);
            }
            if ((this.onRequestImagesAsPDFFullTextExactCompletedDelegate == null)) {
                this.onRequestImagesAsPDFFullTextExactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestImagesAsPDFFullTextExactCompleted);
            }
            base.InvokeAsync(this.onBeginRequestImagesAsPDFFullTextExactDelegate, new object[] {
                        usuario,
                        documento,
                        infoUsuarioConsulta}, this.onEndRequestImagesAsPDFFullTextExactDelegate, this.onRequestImagesAsPDFFullTextExactCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS> PesquisaJuridico(string query, System.Nullable<int> coImagem, int nuDocumento) {
            return base.Channel.PesquisaJuridico(query, coImagem, nuDocumento);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPesquisaJuridico(string query, System.Nullable<int> coImagem, int nuDocumento, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPesquisaJuridico(query, coImagem, nuDocumento, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PesquisaJuridicoCompleted(this, new PesquisaJuridicoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PesquisaJuridicoAsync(string query, System.Nullable<int> coImagem, int nuDocumento) {
            this.PesquisaJuridicoAsync(query, coImagem, nuDocumento, null);
        }
        
        public void PesquisaJuridicoAsync(string query, System.Nullable<int> coImagem, int nuDocumento, object userState) {
            if ((this.onBeginPesquisaJuridicoDelegate == null)) {
                this.onBeginPesquisaJuridicoDelegate = new BeginOperationDelegate(this.OnBeginPesquisaJuridico);
            }
            if ((this.onEndPesquisaJuridicoDelegate == null)) {
                this.onEndPesquisaJuridicoDelegate = new EndOperationDelegate(this.OnEndPesquisaJuridico);
            }
            if ((this.onPesquisaJuridicoCompletedDelegate == null)) {
                this.onPesquisaJuridicoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPesquisaJuridicoCompleted);
            }
            base.InvokeAsync(this.onBeginPesquisaJuridicoDelegate, new object[] {
                        query,
                        coImagem,
                        nuDocumento}, this.onEndPesquisaJuridicoDelegate, this.onPesquisaJuridicoCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO> PesquisaJuridicoGetPageInfo(int nuDocumento) {
            return base.Channel.PesquisaJuridicoGetPageInfo(nuDocumento);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPesquisaJuridicoGetPageInfo(int nuDocumento, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPesquisaJuridicoGetPageInfo(nuDocumento, callback, asyncState);
        }
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PesquisaJuridicoGetPageInfoCompleted(this, new PesquisaJuridicoGetPageInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PesquisaJuridicoGetPageInfoAsync(int nuDocumento) {
            this.PesquisaJuridicoGetPageInfoAsync(nuDocumento, null);
        }
        
        public void PesquisaJuridicoGetPageInfoAsync(int nuDocumento, object userState) {
            if ((this.onBeginPesquisaJuridicoGetPageInfoDelegate == null)) {
                this.onBeginPesquisaJuridicoGetPageInfoDelegate = new BeginOperationDelegate(this.OnBeginPesquisaJuridicoGetPageInfo);
            }
            if ((this.onEndPesquisaJuridicoGetPageInfoDelegate == null)) {
                this.onEndPesquisaJuridicoGetPageInfoDelegate = new EndOperationDelegate(this.OnEndPesquisaJuridicoGetPageInfo);
            }
            if ((this.onPesquisaJuridicoGetPageInfoCompletedDelegate == null)) {
                this.onPesquisaJuridicoGetPageInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPesquisaJuridicoGetPageInfoCompleted);
            }
            base.InvokeAsync(this.onBeginPesquisaJuridicoGetPageInfoDelegate, new object[] {
                        nuDocumento}, this.onEndPesquisaJuridicoGetPageInfoDelegate, this.onPesquisaJuridicoGetPageInfoCompletedDelegate, userState);
        }
    }
}
