namespace WelvoZo.Corporativo.ServiceClient.IntegracaoService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IntegracaoService.IIntegracaoService")]
    public interface IIntegracaoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoService/Filter", ReplyAction="http://tempuri.org/IIntegracaoService/FilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IIntegracaoService/FilterCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IIntegracaoService/FilterCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IIntegracaoService/FilterCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IIntegracaoService/FilterCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO> Filter([System.ServiceModel.MessageParameterAttribute(Name="filter")] WelvoZo.Corporativo.POCO.Pesquisa.Integracao filter1, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoService/LoadByIdentificador", ReplyAction="http://tempuri.org/IIntegracaoService/LoadByIdentificadorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_INTEGRACAO LoadByIdentificador(string nuIdentificador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorTipoIntegração", ReplyAction="http://tempuri.org/IIntegracaoService/LoadByIdentificadorTipoIntegraçãoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorTipoIntegraçãoCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorTipoIntegraçãoCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorTipoIntegraçãoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdentificadorTipoIntegraçãoCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_INTEGRACAO LoadByIdentificadorTipoIntegração(string numeroIdentificador, WelvoZo.Corporativo.POCO.Enums.TipoIntegração tipoIntegração);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoService/LoadById", ReplyAction="http://tempuri.org/IIntegracaoService/LoadByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IIntegracaoService/LoadByIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_INTEGRACAO LoadById(long idIntegracao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoService/Load", ReplyAction="http://tempuri.org/IIntegracaoService/LoadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IIntegracaoService/LoadCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IIntegracaoService/LoadCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IIntegracaoService/LoadCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IIntegracaoService/LoadCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_INTEGRACAO Load(WelvoZo.Corporativo.POCO.Pesquisa.Integracao filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoService/Save", ReplyAction="http://tempuri.org/IIntegracaoService/SaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IIntegracaoService/SaveCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IIntegracaoService/SaveCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IIntegracaoService/SaveCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IIntegracaoService/SaveCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void Save(WelvoZo.Corporativo.POCO.TB_INTEGRACAO integracao);
    }
}
