namespace WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService {

[System.ServiceModel.ServiceContractAttribute(ConfigurationName="BarramentoDocumentoService.IBarramentoDocumentoService")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IBarramentoDocumentoService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBarramentoDocumentoService/UpdateIdHcpProver", ReplyAction="http://tempuri.org/IBarramentoDocumentoService/UpdateIdHcpProverRespon" +
        "se")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IBarramentoDocumentoService/UpdateIdHcpProverCLBusinessDetailF" +
        "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IBarramentoDocumentoService/UpdateIdHcpProverCLValidationDetai" +
        "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IBarramentoDocumentoService/UpdateIdHcpProverCLErrorDetailFault" +
        "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IBarramentoDocumentoService/UpdateIdHcpProverCLLegacyDetailFault" +
        "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.UpdateIdHcpProverResponse UpdateIdHcpProver(string usuarioParam, WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.UpdateIdHcpProverRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBarramentoDocumentoService/GetFileHCPService", ReplyAction="http://tempuri.org/IBarramentoDocumentoService/GetFileHCPServiceResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetFileHCPServiceCLBusinessDetailFault" +
        "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetFileHCPServiceCLValidationDetail" +
        "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetFileHCPServiceCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetFileHCPServiceCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.DocumentoFileResponse GetFileHCPService(string codigoHcp, string loginUsuario);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBarramentoDocumentoService/SaveDocumentoHCP", ReplyAction="http://tempuri.org/IBarramentoDocumentoService/SaveDocumentoHCPResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IBarramentoDocumentoService/SaveDocumentoHCPCLBusinessDetailFau" +
        "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IBarramentoDocumentoService/SaveDocumentoHCPCLValidationDetai" +
        "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IBarramentoDocumentoService/SaveDocumentoHCPCLErrorDetailFault" +
        "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IBarramentoDocumentoService/SaveDocumentoHCPCLLegacyDetailFault" +
        "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.DocumentoHcpResponse SaveDocumentoHCP(string usuarioParam, WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.DocumentoHcpRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBarramentoDocumentoService/GetListaTipoDocumentoHcp", ReplyAction="http://tempuri.org/IBarramentoDocumentoService/GetListaTipoDocumentoHcpRespo" +
        "nse")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaTipoDocumentoHcpCLBusiness" +
        "DetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaTipoDocumentoHcpCLValid" +
        "ationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaTipoDocumentoHcpCLErrorDetailF" +
        "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaTipoDocumentoHcpCLLegacyDetai" +
        "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.TipoDocumentoHCPResponse> GetListaTipoDocumentoHcp();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBarramentoDocumentoService/GetListaProdutoHcp", ReplyAction="http://tempuri.org/IBarramentoDocumentoService/GetListaProdutoHcpResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaProdutoHcpCLBusinessDeta" +
        "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaProdutoHcpCLValidation" +
        "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaProdutoHcpCLErrorDetailFa" +
        "ult", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IBarramentoDocumentoService/GetListaProdutoHcpCLLegacyDetailFa" +
        "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
    System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService.ProdutoHCPResponse> GetListaProdutoHcp();
}
}
