namespace WelvoZo.Corporativo.ServiceClient.ItemRFIDService {
    
    
    /// <summary>
    /// Métodos para gerenciamento de Item RFID
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ItemRFIDService.IItemRFIDService")]
    public interface IItemRFIDService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IItemRFIDService/Filter", ReplyAction="http://tempuri.org/IItemRFIDService/FilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IItemRFIDService/FilterCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IItemRFIDService/FilterCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IItemRFIDService/FilterCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IItemRFIDService/FilterCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        WelvoZo.Corporativo.POCO.TB_ITEM_RFID[] Filter(WelvoZo.Corporativo.POCO.Pesquisa.ItemRFID filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, string[] includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IItemRFIDService/FilterNotPaged", ReplyAction="http://tempuri.org/IItemRFIDService/FilterNotPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IItemRFIDService/FilterNotPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IItemRFIDService/FilterNotPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IItemRFIDService/FilterNotPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IItemRFIDService/FilterNotPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        WelvoZo.Corporativo.POCO.TB_ITEM_RFID[] FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.ItemRFID filterEntity, string[] includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IItemRFIDService/Load", ReplyAction="http://tempuri.org/IItemRFIDService/LoadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IItemRFIDService/LoadCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IItemRFIDService/LoadCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IItemRFIDService/LoadCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IItemRFIDService/LoadCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        WelvoZo.Corporativo.POCO.TB_ITEM_RFID Load(WelvoZo.Corporativo.POCO.Pesquisa.ItemRFID filterEntity, string[] includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IItemRFIDService/VerificarTag", ReplyAction="http://tempuri.org/IItemRFIDService/VerificarTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IItemRFIDService/VerificarTagCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IItemRFIDService/VerificarTagCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IItemRFIDService/VerificarTagCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IItemRFIDService/VerificarTagCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        bool VerificarTag(string nuAgrupador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IItemRFIDService/CadastrarAgrupadorRfid", ReplyAction="http://tempuri.org/IItemRFIDService/CadastrarAgrupadorRfidResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IItemRFIDService/CadastrarAgrupadorRfidCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IItemRFIDService/CadastrarAgrupadorRfidCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IItemRFIDService/CadastrarAgrupadorRfidCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IItemRFIDService/CadastrarAgrupadorRfidCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Deta" +
            "ils")]
        bool CadastrarAgrupadorRfid(string epc, string nuAgrupador, decimal coUsuario);
    }
}
