namespace WelvoZo.Corporativo.ServiceClient.PropostaService
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CLDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CLValidationDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CLLegacyDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CLErrorDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CLBusinessDetail))]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CLDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<decimal> Codek__BackingFieldField;
        
        private string Messagek__BackingFieldField;
        
        private string Sourcek__BackingFieldField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Code>k__BackingField", IsRequired=true)]
        public System.Nullable<decimal> Codek__BackingField
        {
            get
            {
                return this.Codek__BackingFieldField;
            }
            set
            {
                if ((this.Codek__BackingFieldField.Equals(value) != true))
                {
                    this.Codek__BackingFieldField = value;
                    this.RaisePropertyChanged("Codek__BackingField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Message>k__BackingField", IsRequired=true)]
        public string Messagek__BackingField
        {
            get
            {
                return this.Messagek__BackingFieldField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Messagek__BackingFieldField, value) != true))
                {
                    this.Messagek__BackingFieldField = value;
                    this.RaisePropertyChanged("Messagek__BackingField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Source>k__BackingField", IsRequired=true)]
        public string Sourcek__BackingField
        {
            get
            {
                return this.Sourcek__BackingFieldField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Sourcek__BackingFieldField, value) != true))
                {
                    this.Sourcek__BackingFieldField = value;
                    this.RaisePropertyChanged("Sourcek__BackingField");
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CLValidationDetail : CLDetail
    {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CLLegacyDetail : CLDetail
    {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CLErrorDetail : CLDetail
    {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CLBusinessDetail : CLDetail
    {
    }
    

    /// <summary>Client para os processos de inclusão de proposta do cliente</summary>
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    [ExportAttribute(typeof(
    IPropostaService))]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PropostaServiceClient : System.ServiceModel.ClientBase<IPropostaService>, IPropostaService
    {
        
        public PropostaServiceClient()
        {
        }
        
        public PropostaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public PropostaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PropostaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PropostaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public long Salvar(WelvoZo.Corporativo.POCO.TB_PROPOSTA proposta)
        {
            return base.Channel.Salvar(proposta);
        }
        
        public WelvoZo.Corporativo.POCO.TB_SINISTRO_LOTERICO LoadSinistroLoterico(WelvoZo.Corporativo.POCO.Pesquisa.SinistroLoterico filterEntity, ObservableCollection<string> includes)
        {
            return base.Channel.LoadSinistroLoterico(filterEntity, includes);
        }
        
        public ObservableCollection<WelvoZo.Corporativo.POCO.TB_SINISTRO_LOTERICO> FilterSinistroLoterico(WelvoZo.Corporativo.POCO.Pesquisa.SinistroLoterico filterEntity, ObservableCollection<string> includes)
        {
            return base.Channel.FilterSinistroLoterico(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_PROPOSTA CapturarProposta(long nuProposta)
        {
            return base.Channel.CapturarProposta(nuProposta);
        }
        
        public long CapturarPropostaSalvando(WelvoZo.Corporativo.POCO.TB_PROPOSTA proposta)
        {
            return base.Channel.CapturarPropostaSalvando(proposta);
        }
        
        public int QtdeProposta(int dia, int mes, int year)
        {
            return base.Channel.QtdeProposta(dia, mes, year);
        }
        
        public WelvoZo.Corporativo.POCO.TB_PROPOSTA CapturarPropostaUnidade(long nuProposta, short codUnidade)
        {
            return base.Channel.CapturarPropostaUnidade(nuProposta, codUnidade);
        }
        
        public ObservableCollection<long> ListarNumeroPropostas(int dia, int mes, int ano)
        {
            return base.Channel.ListarNumeroPropostas(dia, mes, ano);
        }
        
        public ObservableCollection<WelvoZo.Corporativo.POCO.TB_PROPOSTA> FilterProposta(ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Proposta> filterEntities, ObservableCollection<string> includes)
        {
            return base.Channel.FilterProposta(filterEntities, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_LOTERICAS CapturarLoterica(WelvoZo.Corporativo.POCO.Pesquisa.Loterica filterEntity)
        {
            return base.Channel.CapturarLoterica(filterEntity);
        }
    }
}
