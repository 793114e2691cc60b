namespace WelvoZo.Corporativo.ServiceClient.SinistroService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MovimentoSinistro", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.SYRIBEX.Middleware.Data.SinistroReside" +
        "ncial")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MovimentoSinistro : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codFonteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codOcorrenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codOperacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomOperacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numProtocoloField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codFonte
        {
            get
            {
                return this.codFonteField;
            }
            set
            {
                if ((this.codFonteField.Equals(value) != true))
                {
                    this.codFonteField = value;
                    this.RaisePropertyChanged("codFonte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codOcorrencia
        {
            get
            {
                return this.codOcorrenciaField;
            }
            set
            {
                if ((this.codOcorrenciaField.Equals(value) != true))
                {
                    this.codOcorrenciaField = value;
                    this.RaisePropertyChanged("codOcorrencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codOperacao
        {
            get
            {
                return this.codOperacaoField;
            }
            set
            {
                if ((this.codOperacaoField.Equals(value) != true))
                {
                    this.codOperacaoField = value;
                    this.RaisePropertyChanged("codOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthData
        {
            get
            {
                return this.dthDataField;
            }
            set
            {
                if ((this.dthDataField.Equals(value) != true))
                {
                    this.dthDataField = value;
                    this.RaisePropertyChanged("dthData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomOperacao
        {
            get
            {
                return this.nomOperacaoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.nomOperacaoField, value) != true))
                {
                    this.nomOperacaoField = value;
                    this.RaisePropertyChanged("nomOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomUsuario
        {
            get
            {
                return this.nomUsuarioField;
            }
            set
            {
                if ((object.ReferenceEquals(this.nomUsuarioField, value) != true))
                {
                    this.nomUsuarioField = value;
                    this.RaisePropertyChanged("nomUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int numProtocolo
        {
            get
            {
                return this.numProtocoloField;
            }
            set
            {
                if ((this.numProtocoloField.Equals(value) != true))
                {
                    this.numProtocoloField = value;
                    this.RaisePropertyChanged("numProtocolo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PagamentoSinistro", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.SYRIBEX.Middleware.Data.SinistroReside" +
        "ncial")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PagamentoSinistro : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codOcorrenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codOperacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthCorrecaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthNegociadaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dthOperacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomFavorecidoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomOperacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long numApoliceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string staContabilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string staSituacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal vlrValorField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codOcorrencia
        {
            get
            {
                return this.codOcorrenciaField;
            }
            set
            {
                if ((this.codOcorrenciaField.Equals(value) != true))
                {
                    this.codOcorrenciaField = value;
                    this.RaisePropertyChanged("codOcorrencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codOperacao
        {
            get
            {
                return this.codOperacaoField;
            }
            set
            {
                if ((this.codOperacaoField.Equals(value) != true))
                {
                    this.codOperacaoField = value;
                    this.RaisePropertyChanged("codOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthCorrecao
        {
            get
            {
                return this.dthCorrecaoField;
            }
            set
            {
                if ((this.dthCorrecaoField.Equals(value) != true))
                {
                    this.dthCorrecaoField = value;
                    this.RaisePropertyChanged("dthCorrecao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthNegociada
        {
            get
            {
                return this.dthNegociadaField;
            }
            set
            {
                if ((this.dthNegociadaField.Equals(value) != true))
                {
                    this.dthNegociadaField = value;
                    this.RaisePropertyChanged("dthNegociada");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dthOperacao
        {
            get
            {
                return this.dthOperacaoField;
            }
            set
            {
                if ((this.dthOperacaoField.Equals(value) != true))
                {
                    this.dthOperacaoField = value;
                    this.RaisePropertyChanged("dthOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomFavorecido
        {
            get
            {
                return this.nomFavorecidoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.nomFavorecidoField, value) != true))
                {
                    this.nomFavorecidoField = value;
                    this.RaisePropertyChanged("nomFavorecido");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nomOperacao
        {
            get
            {
                return this.nomOperacaoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.nomOperacaoField, value) != true))
                {
                    this.nomOperacaoField = value;
                    this.RaisePropertyChanged("nomOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long numApolice
        {
            get
            {
                return this.numApoliceField;
            }
            set
            {
                if ((this.numApoliceField.Equals(value) != true))
                {
                    this.numApoliceField = value;
                    this.RaisePropertyChanged("numApolice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string staContabil
        {
            get
            {
                return this.staContabilField;
            }
            set
            {
                if ((object.ReferenceEquals(this.staContabilField, value) != true))
                {
                    this.staContabilField = value;
                    this.RaisePropertyChanged("staContabil");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string staSituacao
        {
            get
            {
                return this.staSituacaoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.staSituacaoField, value) != true))
                {
                    this.staSituacaoField = value;
                    this.RaisePropertyChanged("staSituacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal vlrValor
        {
            get
            {
                return this.vlrValorField;
            }
            set
            {
                if ((this.vlrValorField.Equals(value) != true))
                {
                    this.vlrValorField = value;
                    this.RaisePropertyChanged("vlrValor");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    

    /// <summary>Client para o serviço que trata os dados do sinistro residencial.</summary>
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    [ExportAttribute(typeof(
    ISinistroResidencialService))]
    [DebuggerStepThrough]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SinistroResidencialServiceClient : System.ServiceModel.ClientBase<ISinistroResidencialService>, ISinistroResidencialService
    {
        public SinistroResidencialServiceClient()
        {
        }
        
        public SinistroResidencialServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public SinistroResidencialServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public SinistroResidencialServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public SinistroResidencialServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public SinistroSIAC[] GetSinistroByCPF(decimal cpf)
        {
            return base.Channel.GetSinistroByCPF(cpf);
        }
        
        public SinistroDados[] GetDadosSinistroByApolice(long apolice)
        {
            return base.Channel.GetDadosSinistroByApolice(apolice);
        }
        
        public SinistroDados[] GetDadosSinistroBySinistro(long sinistro)
        {
            return base.Channel.GetDadosSinistroBySinistro(sinistro);
        }
        
        public SinistroDados[] GetDadosSinistroByBilhete(int bilhete)
        {
            return base.Channel.GetDadosSinistroByBilhete(bilhete);
        }
        
        public MovimentoSinistro[] GetMovimentoSinistroByProtocolo(int nuProtocoloSinistro)
        {
            return base.Channel.GetMovimentoSinistroByProtocolo(nuProtocoloSinistro);
        }
        
        public MovimentoSinistro[] GetMovimentoSinistroByIRB(int nuSinistroIRB)
        {
            return base.Channel.GetMovimentoSinistroByIRB(nuSinistroIRB);
        }
        
        public PagamentoSinistro[] GetPagamentoByApolice(long nuApolice)
        {
            return base.Channel.GetPagamentoByApolice(nuApolice);
        }
        
        public SinistroDados[] GetDadosSinistroWithClientBySinistro(long sinistro)
        {
            return base.Channel.GetDadosSinistroWithClientBySinistro(sinistro);
        }
    }
}
