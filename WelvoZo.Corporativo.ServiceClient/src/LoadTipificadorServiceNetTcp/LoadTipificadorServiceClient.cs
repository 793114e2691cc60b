namespace WelvoZo.Corporativo.ServiceClient.LoadTipificadorServiceNetTcp {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LoadTipificadorServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.LoadTipificadorServiceNetTcp.ILoadTipificadorService>, WelvoZo.Corporativo.ServiceClient.LoadTipificadorServiceNetTcp.ILoadTipificadorService {
        private BeginOperationDelegate onBeginLoadImageDelegate;
        private EndOperationDelegate onEndLoadImageDelegate;
        private System.Threading.SendOrPostCallback onLoadImageCompletedDelegate;
        private BeginOperationDelegate onBeginLoadImageExDelegate;
        private EndOperationDelegate onEndLoadImageExDelegate;
        private System.Threading.SendOrPostCallback onLoadImageExCompletedDelegate;
        private BeginOperationDelegate onBeginFinalizaDocumentoEmcDelegate;
        private EndOperationDelegate onEndFinalizaDocumentoEmcDelegate;
        private System.Threading.SendOrPostCallback onFinalizaDocumentoEmcCompletedDelegate;
        private BeginOperationDelegate onBeginTesteTipificadorDelegate;
        private EndOperationDelegate onEndTesteTipificadorDelegate;
        private System.Threading.SendOrPostCallback onTesteTipificadorCompletedDelegate;
        
        public LoadTipificadorServiceClient() {
        }
        
        public LoadTipificadorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LoadTipificadorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoadTipificadorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoadTipificadorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<LoadImageCompletedEventArgs> LoadImageCompleted;
        
        public event System.EventHandler<LoadImageExCompletedEventArgs> LoadImageExCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> FinalizaDocumentoEmcCompleted;
        
        public event System.EventHandler<TesteTipificadorCompletedEventArgs> TesteTipificadorCompleted;
        
        public long LoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            return base.Channel.LoadImage(image);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadImage(WelvoZo.ProverImagem.Model.LoadImageDataContract image, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadImage(image, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndLoadImage(System.IAsyncResult result) {
            return base.Channel.EndLoadImage(result);
        }
        
        private System.IAsyncResult OnBeginLoadImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelvoZo.ProverImagem.Model.LoadImageDataContract image = ((WelvoZo.ProverImagem.Model.LoadImageDataContract)(inValues[0]));
            return this.BeginLoadImage(image, callback, asyncState);
        }
        
        private object[] OnEndLoadImage(System.IAsyncResult result) {
            long retVal = this.EndLoadImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoadImageCompleted(object state) {
            if ((this.LoadImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadImageCompleted(this, new LoadImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadImageAsync(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            this.LoadImageAsync(image, null);
        }
        
        public void LoadImageAsync(WelvoZo.ProverImagem.Model.LoadImageDataContract image, object userState) {
            if ((this.onBeginLoadImageDelegate == null)) {
                this.onBeginLoadImageDelegate = new BeginOperationDelegate(this.OnBeginLoadImage);
            }
            if ((this.onEndLoadImageDelegate == null)) {
                this.onEndLoadImageDelegate = new EndOperationDelegate(this.OnEndLoadImage);
            }
            if ((this.onLoadImageCompletedDelegate == null)) {
                this.onLoadImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadImageCompleted);
            }
            base.InvokeAsync(this.onBeginLoadImageDelegate, new object[] {
                        image}, this.onEndLoadImageDelegate, this.onLoadImageCompletedDelegate, userState);
        }
        
        public string LoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            return base.Channel.LoadImageEx(image);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadImageEx(WelvoZo.ProverImagem.Model.LoadImageDataContract image, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadImageEx(image, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndLoadImageEx(System.IAsyncResult result) {
            return base.Channel.EndLoadImageEx(result);
        }
        
        private System.IAsyncResult OnBeginLoadImageEx(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelvoZo.ProverImagem.Model.LoadImageDataContract image = ((WelvoZo.ProverImagem.Model.LoadImageDataContract)(inValues[0]));
            return this.BeginLoadImageEx(image, callback, asyncState);
        }
        
        private object[] OnEndLoadImageEx(System.IAsyncResult result) {
            string retVal = this.EndLoadImageEx(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoadImageExCompleted(object state) {
            if ((this.LoadImageExCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadImageExCompleted(this, new LoadImageExCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadImageExAsync(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            this.LoadImageExAsync(image, null);
        }
        
        public void LoadImageExAsync(WelvoZo.ProverImagem.Model.LoadImageDataContract image, object userState) {
            if ((this.onBeginLoadImageExDelegate == null)) {
                this.onBeginLoadImageExDelegate = new BeginOperationDelegate(this.OnBeginLoadImageEx);
            }
            if ((this.onEndLoadImageExDelegate == null)) {
                this.onEndLoadImageExDelegate = new EndOperationDelegate(this.OnEndLoadImageEx);
            }
            if ((this.onLoadImageExCompletedDelegate == null)) {
                this.onLoadImageExCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadImageExCompleted);
            }
            base.InvokeAsync(this.onBeginLoadImageExDelegate, new object[] {
                        image}, this.onEndLoadImageExDelegate, this.onLoadImageExCompletedDelegate, userState);
        }
        
        public void FinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            base.Channel.FinalizaDocumentoEmc(image);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFinalizaDocumentoEmc(WelvoZo.ProverImagem.Model.LoadImageDataContract image, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFinalizaDocumentoEmc(image, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndFinalizaDocumentoEmc(System.IAsyncResult result) {
            base.Channel.EndFinalizaDocumentoEmc(result);
        }
        
        private System.IAsyncResult OnBeginFinalizaDocumentoEmc(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelvoZo.ProverImagem.Model.LoadImageDataContract image = ((WelvoZo.ProverImagem.Model.LoadImageDataContract)(inValues[0]));
            return this.BeginFinalizaDocumentoEmc(image, callback, asyncState);
        }
        
        private object[] OnEndFinalizaDocumentoEmc(System.IAsyncResult result) {
            this.EndFinalizaDocumentoEmc(result);
            return null;
        }
        
        private void OnFinalizaDocumentoEmcCompleted(object state) {
            if ((this.FinalizaDocumentoEmcCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FinalizaDocumentoEmcCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FinalizaDocumentoEmcAsync(WelvoZo.ProverImagem.Model.LoadImageDataContract image) {
            this.FinalizaDocumentoEmcAsync(image, null);
        }
        
        public void FinalizaDocumentoEmcAsync(WelvoZo.ProverImagem.Model.LoadImageDataContract image, object userState) {
            if ((this.onBeginFinalizaDocumentoEmcDelegate == null)) {
                this.onBeginFinalizaDocumentoEmcDelegate = new BeginOperationDelegate(this.OnBeginFinalizaDocumentoEmc);
            }
            if ((this.onEndFinalizaDocumentoEmcDelegate == null)) {
                this.onEndFinalizaDocumentoEmcDelegate = new EndOperationDelegate(this.OnEndFinalizaDocumentoEmc);
            }
            if ((this.onFinalizaDocumentoEmcCompletedDelegate == null)) {
                this.onFinalizaDocumentoEmcCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFinalizaDocumentoEmcCompleted);
            }
            base.InvokeAsync(this.onBeginFinalizaDocumentoEmcDelegate, new object[] {
                        image}, this.onEndFinalizaDocumentoEmcDelegate, this.onFinalizaDocumentoEmcCompletedDelegate, userState);
        }
        
        public int TesteTipificador(int i) {
            return base.Channel.TesteTipificador(i);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTesteTipificador(int i, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTesteTipificador(i, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndTesteTipificador(System.IAsyncResult result) {
            return base.Channel.EndTesteTipificador(result);
        }
        
        private System.IAsyncResult OnBeginTesteTipificador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int i = ((int)(inValues[0]));
            return this.BeginTesteTipificador(i, callback, asyncState);
        }
        
        private object[] OnEndTesteTipificador(System.IAsyncResult result) {
            int retVal = this.EndTesteTipificador(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTesteTipificadorCompleted(object state) {
            if ((this.TesteTipificadorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TesteTipificadorCompleted(this, new TesteTipificadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TesteTipificadorAsync(int i) {
            this.TesteTipificadorAsync(i, null);
        }
        
        public void TesteTipificadorAsync(int i, object userState) {
            if ((this.onBeginTesteTipificadorDelegate == null)) {
                this.onBeginTesteTipificadorDelegate = new BeginOperationDelegate(this.OnBeginTesteTipificador);
            }
            if ((this.onEndTesteTipificadorDelegate == null)) {
                this.onEndTesteTipificadorDelegate = new EndOperationDelegate(this.OnEndTesteTipificador);
            }
            if ((this.onTesteTipificadorCompletedDelegate == null)) {
                this.onTesteTipificadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTesteTipificadorCompleted);
            }
            base.InvokeAsync(this.onBeginTesteTipificadorDelegate, new object[] {
                        i}, this.onEndTesteTipificadorDelegate, this.onTesteTipificadorCompletedDelegate, userState);
        }
    }
}
