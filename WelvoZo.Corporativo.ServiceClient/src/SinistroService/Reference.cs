namespace WelvoZo.Corporativo.ServiceClient.SinistroService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SinistroSIAC", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.SYRIBEX.Middleware.Data.Si" +
        "nistroResidencial")]
    public class SinistroSIAC : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codFonteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codOperacaoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthOperacaoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomClienteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomOperacaoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long numApoliceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numCertificadoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numProtocoloField;
        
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
        public int codFonte {
            get {
                return this.codFonteField;
            }
            set {
                if ((this.codFonteField.Equals(value) != true)) {
                    this.codFonteField = value;
                    this.RaisePropertyChanged("codFonte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codOperacao {
            get {
                return this.codOperacaoField;
            }
            set {
                if ((this.codOperacaoField.Equals(value) != true)) {
                    this.codOperacaoField = value;
                    this.RaisePropertyChanged("codOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthOperacao {
            get {
                return this.dthOperacaoField;
            }
            set {
                if ((this.dthOperacaoField.Equals(value) != true)) {
                    this.dthOperacaoField = value;
                    this.RaisePropertyChanged("dthOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomCliente {
            get {
                return this.nomClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.nomClienteField, value) != true)) {
                    this.nomClienteField = value;
                    this.RaisePropertyChanged("nomCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomOperacao {
            get {
                return this.nomOperacaoField;
            }
            set {
                if ((object.ReferenceEquals(this.nomOperacaoField, value) != true)) {
                    this.nomOperacaoField = value;
                    this.RaisePropertyChanged("nomOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long numApolice {
            get {
                return this.numApoliceField;
            }
            set {
                if ((this.numApoliceField.Equals(value) != true)) {
                    this.numApoliceField = value;
                    this.RaisePropertyChanged("numApolice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int numCertificado {
            get {
                return this.numCertificadoField;
            }
            set {
                if ((this.numCertificadoField.Equals(value) != true)) {
                    this.numCertificadoField = value;
                    this.RaisePropertyChanged("numCertificado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int numProtocolo {
            get {
                return this.numProtocoloField;
            }
            set {
                if ((this.numProtocoloField.Equals(value) != true)) {
                    this.numProtocoloField = value;
                    this.RaisePropertyChanged("numProtocolo");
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SinistroDados", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.SYRIBEX.Middleware.Data.Si" +
        "nistroResidencial")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SinistroDados : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WelvoZo.Corporativo.ServiceClient.SinistroService.ClientesSIAC clienteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codCausaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codClienteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codFonteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthComunicacaoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthOcorrenciaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomClienteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long numApoliceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numApoliceSinistroField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numCPFCNPJField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numCertificadoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numEndossoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long numPropostaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long numSinistroField;
        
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
        public WelvoZo.Corporativo.ServiceClient.SinistroService.ClientesSIAC cliente {
            get {
                return this.clienteField;
            }
            set {
                if ((object.ReferenceEquals(this.clienteField, value) != true)) {
                    this.clienteField = value;
                    this.RaisePropertyChanged("cliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codCausa {
            get {
                return this.codCausaField;
            }
            set {
                if ((this.codCausaField.Equals(value) != true)) {
                    this.codCausaField = value;
                    this.RaisePropertyChanged("codCausa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codCliente {
            get {
                return this.codClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.codClienteField, value) != true)) {
                    this.codClienteField = value;
                    this.RaisePropertyChanged("codCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codFonte {
            get {
                return this.codFonteField;
            }
            set {
                if ((this.codFonteField.Equals(value) != true)) {
                    this.codFonteField = value;
                    this.RaisePropertyChanged("codFonte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthComunicacao {
            get {
                return this.dthComunicacaoField;
            }
            set {
                if ((this.dthComunicacaoField.Equals(value) != true)) {
                    this.dthComunicacaoField = value;
                    this.RaisePropertyChanged("dthComunicacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthOcorrencia {
            get {
                return this.dthOcorrenciaField;
            }
            set {
                if ((this.dthOcorrenciaField.Equals(value) != true)) {
                    this.dthOcorrenciaField = value;
                    this.RaisePropertyChanged("dthOcorrencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomCliente {
            get {
                return this.nomClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.nomClienteField, value) != true)) {
                    this.nomClienteField = value;
                    this.RaisePropertyChanged("nomCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long numApolice {
            get {
                return this.numApoliceField;
            }
            set {
                if ((this.numApoliceField.Equals(value) != true)) {
                    this.numApoliceField = value;
                    this.RaisePropertyChanged("numApolice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int numApoliceSinistro {
            get {
                return this.numApoliceSinistroField;
            }
            set {
                if ((this.numApoliceSinistroField.Equals(value) != true)) {
                    this.numApoliceSinistroField = value;
                    this.RaisePropertyChanged("numApoliceSinistro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numCPFCNPJ {
            get {
                return this.numCPFCNPJField;
            }
            set {
                if ((object.ReferenceEquals(this.numCPFCNPJField, value) != true)) {
                    this.numCPFCNPJField = value;
                    this.RaisePropertyChanged("numCPFCNPJ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int numCertificado {
            get {
                return this.numCertificadoField;
            }
            set {
                if ((this.numCertificadoField.Equals(value) != true)) {
                    this.numCertificadoField = value;
                    this.RaisePropertyChanged("numCertificado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int numEndosso {
            get {
                return this.numEndossoField;
            }
            set {
                if ((this.numEndossoField.Equals(value) != true)) {
                    this.numEndossoField = value;
                    this.RaisePropertyChanged("numEndosso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long numProposta {
            get {
                return this.numPropostaField;
            }
            set {
                if ((this.numPropostaField.Equals(value) != true)) {
                    this.numPropostaField = value;
                    this.RaisePropertyChanged("numProposta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long numSinistro {
            get {
                return this.numSinistroField;
            }
            set {
                if ((this.numSinistroField.Equals(value) != true)) {
                    this.numSinistroField = value;
                    this.RaisePropertyChanged("numSinistro");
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientesSIAC", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.SYRIBEX.Middleware.Data.Se" +
        "guradoResidencial")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClientesSIAC : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codClienteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthNascimentoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomClienteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal numCPFCNPJField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string staSituacaoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tpTipoPessoaField;
        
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
        public int codCliente {
            get {
                return this.codClienteField;
            }
            set {
                if ((this.codClienteField.Equals(value) != true)) {
                    this.codClienteField = value;
                    this.RaisePropertyChanged("codCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthNascimento {
            get {
                return this.dthNascimentoField;
            }
            set {
                if ((this.dthNascimentoField.Equals(value) != true)) {
                    this.dthNascimentoField = value;
                    this.RaisePropertyChanged("dthNascimento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomCliente {
            get {
                return this.nomClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.nomClienteField, value) != true)) {
                    this.nomClienteField = value;
                    this.RaisePropertyChanged("nomCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal numCPFCNPJ {
            get {
                return this.numCPFCNPJField;
            }
            set {
                if ((this.numCPFCNPJField.Equals(value) != true)) {
                    this.numCPFCNPJField = value;
                    this.RaisePropertyChanged("numCPFCNPJ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string staSituacao {
            get {
                return this.staSituacaoField;
            }
            set {
                if ((object.ReferenceEquals(this.staSituacaoField, value) != true)) {
                    this.staSituacaoField = value;
                    this.RaisePropertyChanged("staSituacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tpTipoPessoa {
            get {
                return this.tpTipoPessoaField;
            }
            set {
                if ((object.ReferenceEquals(this.tpTipoPessoaField, value) != true)) {
                    this.tpTipoPessoaField = value;
                    this.RaisePropertyChanged("tpTipoPessoa");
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
