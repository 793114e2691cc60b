namespace WelvoZo.Corporativo.ServiceClient.ArquivoService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InformacoesUsuarioRemocao", Namespace="http://schemas.datacontract.org/2004/07/Welvozo.Corporativo.Domain.ModelAPI")]
    public partial class InformacoesUsuarioRemocao : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CodigoUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CpfUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostNameUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IpUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JustificativaExclusaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SistemaField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CodigoUsuario {
            get {
                return this.CodigoUsuarioField;
            }
            set {
                if ((this.CodigoUsuarioField.Equals(value) != true)) {
                    this.CodigoUsuarioField = value;
                    this.RaisePropertyChanged("CodigoUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CpfUsuario {
            get {
                return this.CpfUsuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.CpfUsuarioField, value) != true)) {
                    this.CpfUsuarioField = value;
                    this.RaisePropertyChanged("CpfUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostNameUsuario {
            get {
                return this.HostNameUsuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.HostNameUsuarioField, value) != true)) {
                    this.HostNameUsuarioField = value;
                    this.RaisePropertyChanged("HostNameUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IpUsuario {
            get {
                return this.IpUsuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.IpUsuarioField, value) != true)) {
                    this.IpUsuarioField = value;
                    this.RaisePropertyChanged("IpUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JustificativaExclusao {
            get {
                return this.JustificativaExclusaoField;
            }
            set {
                if ((object.ReferenceEquals(this.JustificativaExclusaoField, value) != true)) {
                    this.JustificativaExclusaoField = value;
                    this.RaisePropertyChanged("JustificativaExclusao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginUsuario {
            get {
                return this.LoginUsuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginUsuarioField, value) != true)) {
                    this.LoginUsuarioField = value;
                    this.RaisePropertyChanged("LoginUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sistema {
            get {
                return this.SistemaField;
            }
            set {
                if ((object.ReferenceEquals(this.SistemaField, value) != true)) {
                    this.SistemaField = value;
                    this.RaisePropertyChanged("Sistema");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace WelvoZo.Corporativo.ServiceClient.ArquivoService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.ArquivoService.IArquivoService))]
    public partial class ArquivoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ArquivoService.IArquivoService>, WelvoZo.Corporativo.ServiceClient.ArquivoService.IArquivoService {
        
        public ArquivoServiceClient() {
        }
        
        public ArquivoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ArquivoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ArquivoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ArquivoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Save(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO arquivo) {
            base.Channel.Save(arquivo);
        }
        
        public string SaveArquivoParceiroWithImage(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO arquivo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.SaveArquivoParceiroWithImage(arquivo, usuario);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Arquivo filter1) {
            return base.Channel.Filter(filter1);
        }
        
        public WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO Load(long coArquivo) {
            return base.Channel.Load(coArquivo);
        }
        
        public byte[] BaixarArquivoStorageImageService(string caminhoAzure, bool repositorioTemporario, System.Nullable<System.Guid> idHcp, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.BaixarArquivoStorageImageService(caminhoAzure, repositorioTemporario, idHcp, infoUsuarioConsulta);
        }
        
        public void Delete(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO arquivo, InformacoesUsuarioRemocao informacoesUsuarioRemocao) {
            base.Channel.Delete(arquivo, informacoesUsuarioRemocao);
        }
        
        public bool PermiteAlteracaoDocumentoHcp(long coDocumento) {
            return base.Channel.PermiteAlteracaoDocumentoHcp(coDocumento);
        }
        
        public WelvoZo.Corporativo.POCO.TB_DISPONIBILIZACAO_ARQUIVO GetArquivoDisponibilizadoById(int coSeqArquivo) {
            return base.Channel.GetArquivoDisponibilizadoById(coSeqArquivo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DISPONIBILIZACAO_ARQUIVO> GetArquivosDisponibilizados(WelvoZo.Corporativo.POCO.Pesquisa.ArquivoDisponibilizacao filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl pag) {
            return base.Channel.GetArquivosDisponibilizados(filterEntity, ref pag);
        }
        
        public bool DisponibilizarArquivo(WelvoZo.Corporativo.POCO.TB_DISPONIBILIZACAO_ARQUIVO arquivo) {
            return base.Channel.DisponibilizarArquivo(arquivo);
        }
        
        public bool DesativarArquivo(int coSeqArquivoDisponibilizacao) {
            return base.Channel.DesativarArquivo(coSeqArquivoDisponibilizacao);
        }
    }
}
