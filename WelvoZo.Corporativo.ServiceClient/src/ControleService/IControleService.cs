namespace WelvoZo.Corporativo.ServiceClient.ControleService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ControleService.IControleService")]
    public interface IControleService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IControleService/FilterLabelPrintingNotPaged", ReplyAction="http://tempuri.org/IControleService/FilterLabelPrintingNotPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingNotPagedCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingNotPagedCLValidationDetailFa" +
            "ult", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingNotPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingNotPagedCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO> FilterLabelPrintingNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Etiqueta filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IControleService/FilterLabelPrinting", ReplyAction="http://tempuri.org/IControleService/FilterLabelPrintingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IControleService/FilterLabelPrintingCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO> FilterLabelPrinting(WelvoZo.Corporativo.POCO.Pesquisa.Etiqueta filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IControleService/LoadLabelPrinting", ReplyAction="http://tempuri.org/IControleService/LoadLabelPrintingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO LoadLabelPrinting(WelvoZo.Corporativo.POCO.Pesquisa.Etiqueta filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IControleService/LoadLabelPrintingById", ReplyAction="http://tempuri.org/IControleService/LoadLabelPrintingByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingByIdCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingByIdCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingByIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IControleService/LoadLabelPrintingByIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO LoadLabelPrintingById(long idEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IControleService/SaveLabelPrinting", ReplyAction="http://tempuri.org/IControleService/SaveLabelPrintingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IControleService/SaveLabelPrintingCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IControleService/SaveLabelPrintingCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IControleService/SaveLabelPrintingCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IControleService/SaveLabelPrintingCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void SaveLabelPrinting(WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO entity);
    }
}
