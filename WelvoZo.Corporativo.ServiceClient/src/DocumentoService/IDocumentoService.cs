namespace WelvoZo.Corporativo.ServiceClient.DocumentoService {
    using System;
    using System.Collections.ObjectModel;
    using WelvoZo.Corporativo.POCO;
    using WelvoZo.Core.Security.POCO;
    using WelvoZo.Corporativo.POCO.Pesquisa;
    using WelvoZo.Util.Paginacao;
    using WelvoZo.Corporativo.POCO.Retorno;
    using WelvoZo.Corporativo.POCO.EntregaDoBem;
    using WelvoZo.Corporativo.POCO.Alnonia;
    using WelvoZo.Corporativo.POCO.HCP;
    using System.ServiceModel;
    using WelvoZo.Library.Exceptions.Details;

    /// <summary>
    /// Contract of the Documento service, as its client DocumentoServiceClient calls it. Each operation
    /// declares the four CL fault details, as the neighbouring contracts do.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "DocumentoService.IDocumentoService")]
    public interface IDocumentoService {

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/LoadById", ReplyAction = "http://tempuri.org/IDocumentoService/LoadByIdResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadByIdCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadByIdCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadByIdCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadByIdCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTOS LoadById(long idEntity);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Load", ReplyAction = "http://tempuri.org/IDocumentoService/LoadResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTOS Load(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/LoadFullText", ReplyAction = "http://tempuri.org/IDocumentoService/LoadFullTextResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadFullTextCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadFullTextCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadFullTextCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadFullTextCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTOS LoadFullText(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Delete", ReplyAction = "http://tempuri.org/IDocumentoService/DeleteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/DeleteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/DeleteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/DeleteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/DeleteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void Delete(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/DeletarDocumentoMotivo", ReplyAction = "http://tempuri.org/IDocumentoService/DeletarDocumentoMotivoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/DeletarDocumentoMotivoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/DeletarDocumentoMotivoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/DeletarDocumentoMotivoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/DeletarDocumentoMotivoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void DeletarDocumentoMotivo(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario, string motivo, System.Nullable<byte> coMotivo);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Undelete", ReplyAction = "http://tempuri.org/IDocumentoService/UndeleteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/UndeleteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/UndeleteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/UndeleteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/UndeleteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void Undelete(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/LoadFile", ReplyAction = "http://tempuri.org/IDocumentoService/LoadFileResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadFileCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadFileCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadFileCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadFileCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO LoadFile(WelvoZo.Corporativo.POCO.Pesquisa.Arquivo filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/LoadConference", ReplyAction = "http://tempuri.org/IDocumentoService/LoadConferenceResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadConferenceCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadConferenceCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadConferenceCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadConferenceCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA LoadConference(WelvoZo.Corporativo.POCO.Pesquisa.DocumentoConferencia filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/LoadInvoice", ReplyAction = "http://tempuri.org/IDocumentoService/LoadInvoiceResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadInvoiceCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadInvoiceCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadInvoiceCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadInvoiceCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW LoadInvoice(long idDocumento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Filter", ReplyAction = "http://tempuri.org/IDocumentoService/FilterResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterNotPaged", ReplyAction = "http://tempuri.org/IDocumentoService/FilterNotPagedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterNotPagedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterNotPagedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterNotPagedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterNotPagedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterFullText", ReplyAction = "http://tempuri.org/IDocumentoService/FilterFullTextResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterFullText(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, string metadado, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterFullTextExact", ReplyAction = "http://tempuri.org/IDocumentoService/FilterFullTextExactResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextExactCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextExactCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextExactCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterFullTextExactCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterConference", ReplyAction = "http://tempuri.org/IDocumentoService/FilterConferenceResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA> FilterConference(WelvoZo.Corporativo.POCO.Pesquisa.DocumentoConferencia filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterConferenceNotPaged", ReplyAction = "http://tempuri.org/IDocumentoService/FilterConferenceNotPagedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceNotPagedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceNotPagedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceNotPagedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterConferenceNotPagedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA> FilterConferenceNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.DocumentoConferencia filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterAdvanced", ReplyAction = "http://tempuri.org/IDocumentoService/FilterAdvancedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterAdvancedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterAdvancedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterAdvancedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterAdvancedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterAdvanced(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterDocumentsPAR", ReplyAction = "http://tempuri.org/IDocumentoService/FilterDocumentsPARResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentsPARCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentsPARCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentsPARCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentsPARCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ConsultaDocumento_PAR_Result> FilterDocumentsPAR(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterFile", ReplyAction = "http://tempuri.org/IDocumentoService/FilterFileResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterFileCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterFileCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterFileCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterFileCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO> FilterFile(WelvoZo.Corporativo.POCO.Pesquisa.Arquivo filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterWithAccess", ReplyAction = "http://tempuri.org/IDocumentoService/FilterWithAccessResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterWithAccessCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterWithAccessCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterWithAccessCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterWithAccessCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterWithAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Count", ReplyAction = "http://tempuri.org/IDocumentoService/CountResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/CountCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/CountCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/CountCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/CountCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int Count(WelvoZo.Corporativo.POCO.Pesquisa.Documento documento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveConference", ReplyAction = "http://tempuri.org/IDocumentoService/SaveConferenceResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveConferenceCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveConferenceCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveConferenceCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveConferenceCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveConference(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA entity);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveInvoice", ReplyAction = "http://tempuri.org/IDocumentoService/SaveInvoiceResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveInvoiceCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveInvoiceCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveInvoiceCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveInvoiceCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveInvoice(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW entity);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListConferenceTypes", ReplyAction = "http://tempuri.org/IDocumentoService/ListConferenceTypesResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListConferenceTypesCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListConferenceTypesCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListConferenceTypesCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListConferenceTypesCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_CONFERENCIA> ListConferenceTypes();

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarTiposDocumentos", ReplyAction = "http://tempuri.org/IDocumentoService/ListarTiposDocumentosResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarTiposDocumentosCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarTiposDocumentosCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarTiposDocumentosCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarTiposDocumentosCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> ListarTiposDocumentos(short coProdutoCliente);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/CapturarMetadaPrincipal", ReplyAction = "http://tempuri.org/IDocumentoService/CapturarMetadaPrincipalResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/CapturarMetadaPrincipalCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/CapturarMetadaPrincipalCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/CapturarMetadaPrincipalCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/CapturarMetadaPrincipalCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TA_TIPO_METADATA CapturarMetadaPrincipal(short coTipoDocumento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Salvar", ReplyAction = "http://tempuri.org/IDocumentoService/SalvarResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SalvarCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SalvarCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SalvarCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SalvarCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long Salvar(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoeVincularLegado", ReplyAction = "http://tempuri.org/IDocumentoService/SalvarDocumentoeVincularLegadoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoeVincularLegadoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoeVincularLegadoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoeVincularLegadoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoeVincularLegadoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long SalvarDocumentoeVincularLegado(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario, int coItemEmprestimo);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/Save", ReplyAction = "http://tempuri.org/IDocumentoService/SaveResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void Save(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoMotivo", ReplyAction = "http://tempuri.org/IDocumentoService/SalvarDocumentoMotivoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoMotivoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoMotivoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoMotivoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SalvarDocumentoMotivoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long SalvarDocumentoMotivo(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario, string motivo, System.Nullable<byte> coMotivo);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SalvarComGrupo", ReplyAction = "http://tempuri.org/IDocumentoService/SalvarComGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long SalvarComGrupo(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo, short coProduto);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/RemoverDocumentoMalote", ReplyAction = "http://tempuri.org/IDocumentoService/RemoverDocumentoMaloteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/RemoverDocumentoMaloteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/RemoverDocumentoMaloteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/RemoverDocumentoMaloteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/RemoverDocumentoMaloteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoverDocumentoMalote(int codDocumento, int codMalote);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/CapturarDocGrupo", ReplyAction = "http://tempuri.org/IDocumentoService/CapturarDocGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/CapturarDocGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/CapturarDocGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/CapturarDocGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/CapturarDocGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.RL_DOC_GRUPO CapturarDocGrupo(long coDocumento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/RetirarDocumentoGrupo", ReplyAction = "http://tempuri.org/IDocumentoService/RetirarDocumentoGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/RetirarDocumentoGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/RetirarDocumentoGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/RetirarDocumentoGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/RetirarDocumentoGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RetirarDocumentoGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO docGrupo);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarDocsPendentesRecebimento", ReplyAction = "http://tempuri.org/IDocumentoService/ListarDocsPendentesRecebimentoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocsPendentesRecebimentoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocsPendentesRecebimentoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocsPendentesRecebimentoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocsPendentesRecebimentoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarDocsPendentesRecebimento(short coUnidade);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarSinistrosPorSCPJUD", ReplyAction = "http://tempuri.org/IDocumentoService/ListarSinistrosPorSCPJUDResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarSinistrosPorSCPJUDCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarSinistrosPorSCPJUDCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarSinistrosPorSCPJUDCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarSinistrosPorSCPJUDCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarSinistrosPorSCPJUD(decimal coUsuario, string numeroSCPJUD);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarSCPJUDsPorSinistro", ReplyAction = "http://tempuri.org/IDocumentoService/ListarSCPJUDsPorSinistroResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarSCPJUDsPorSinistroCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarSCPJUDsPorSinistroCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarSCPJUDsPorSinistroCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarSCPJUDsPorSinistroCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarSCPJUDsPorSinistro(decimal coUsuario, string numeroSinistro);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SalvarComTramite", ReplyAction = "http://tempuri.org/IDocumentoService/SalvarComTramiteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComTramiteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComTramiteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComTramiteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SalvarComTramiteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long SalvarComTramite(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Corporativo.POCO.TB_UNIDADE unidadeDestino, int coUsuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/DocNoMalote", ReplyAction = "http://tempuri.org/IDocumentoService/DocNoMaloteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/DocNoMaloteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/DocNoMaloteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/DocNoMaloteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/DocNoMaloteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_MALOTES DocNoMalote(long coDocumento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/VerificarDoc", ReplyAction = "http://tempuri.org/IDocumentoService/VerificarDocResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/VerificarDocCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/VerificarDocCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/VerificarDocCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/VerificarDocCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB VerificarDoc(long coDocumento, short coUnidade);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetImagemJuridico", ReplyAction = "http://tempuri.org/IDocumentoService/GetImagemJuridicoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetImagemJuridicoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetImagemJuridicoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetImagemJuridicoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetImagemJuridicoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.SP_IMAGEM_JURIDICO> GetImagemJuridico(string nuDocumento, string gdTipoDocumento, System.Nullable<int> pagina);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FiltrarPropostas", ReplyAction = "http://tempuri.org/IDocumentoService/FiltrarPropostasResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FiltrarPropostasCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FiltrarPropostasCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FiltrarPropostasCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FiltrarPropostasCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result> FiltrarPropostas();

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/AtualizarProposta", ReplyAction = "http://tempuri.org/IDocumentoService/AtualizarPropostaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/AtualizarPropostaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/AtualizarPropostaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/AtualizarPropostaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/AtualizarPropostaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        string AtualizarProposta(WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result Proposta);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/InserirPropostaOcorrencia", ReplyAction = "http://tempuri.org/IDocumentoService/InserirPropostaOcorrenciaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/InserirPropostaOcorrenciaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/InserirPropostaOcorrenciaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/InserirPropostaOcorrenciaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/InserirPropostaOcorrenciaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        string InserirPropostaOcorrencia(WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result Proposta);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetUsuarioRevisor", ReplyAction = "http://tempuri.org/IDocumentoService/GetUsuarioRevisorResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetUsuarioRevisorCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetUsuarioRevisorCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetUsuarioRevisorCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetUsuarioRevisorCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA GetUsuarioRevisor(int Nu_Documento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarMotivosConferencia", ReplyAction = "http://tempuri.org/IDocumentoService/ListarMotivosConferenciaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosConferenciaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosConferenciaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosConferenciaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosConferenciaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA> ListarMotivosConferencia(WelvoZo.Corporativo.POCO.Pesquisa.MotivoConferencia motivoConferencia);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarMotivosDaAcao", ReplyAction = "http://tempuri.org/IDocumentoService/ListarMotivosDaAcaoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosDaAcaoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosDaAcaoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosDaAcaoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarMotivosDaAcaoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO> ListarMotivosDaAcao();

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveLogBloqueioConference", ReplyAction = "http://tempuri.org/IDocumentoService/SaveLogBloqueioConferenceResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveLogBloqueioConferenceCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveLogBloqueioConferenceCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveLogBloqueioConferenceCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveLogBloqueioConferenceCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveLogBloqueioConference(WelvoZo.Corporativo.POCO.TB_LOG_BLOQUEIO_CONFERENCIA logBloqueioConference);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarTipoSinistro", ReplyAction = "http://tempuri.org/IDocumentoService/ListarTipoSinistroResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarTipoSinistroCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarTipoSinistroCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarTipoSinistroCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarTipoSinistroCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO> ListarTipoSinistro();

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetTipoSinistro", ReplyAction = "http://tempuri.org/IDocumentoService/GetTipoSinistroResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetTipoSinistroCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetTipoSinistroCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetTipoSinistroCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetTipoSinistroCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO GetTipoSinistro(int coTipoSinistro);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetDetalhesDocumentoASE", ReplyAction = "http://tempuri.org/IDocumentoService/GetDetalhesDocumentoASEResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetDetalhesDocumentoASECLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetDetalhesDocumentoASECLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetDetalhesDocumentoASECLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetDetalhesDocumentoASECLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.ConsultarDocumentoASE_Result> GetDetalhesDocumentoASE(System.Nullable<long> codigoDocumento);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAviso", ReplyAction = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveDocumentoAviso(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> model);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetDocumentoAvisoChecklist", ReplyAction = "http://tempuri.org/IDocumentoService/GetDocumentoAvisoChecklistResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoAvisoChecklistCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoAvisoChecklistCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoAvisoChecklistCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoAvisoChecklistCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST GetDocumentoAvisoChecklist(long coDocumentoChecklist);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetDocumentosChecklistASE", ReplyAction = "http://tempuri.org/IDocumentoService/GetDocumentosChecklistASEResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentosChecklistASECLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentosChecklistASECLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentosChecklistASECLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentosChecklistASECLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> GetDocumentosChecklistASE(long coDocumentoAse, bool incluirOpcionais);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveUpdateDocumentoAviso", ReplyAction = "http://tempuri.org/IDocumentoService/SaveUpdateDocumentoAvisoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveUpdateDocumentoAvisoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveUpdateDocumentoAvisoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveUpdateDocumentoAvisoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveUpdateDocumentoAvisoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveUpdateDocumentoAviso(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> model);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetAvisoPendenteCount", ReplyAction = "http://tempuri.org/IDocumentoService/GetAvisoPendenteCountResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendenteCountCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendenteCountCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendenteCountCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendenteCountCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int GetAvisoPendenteCount(short coUnidadeCadastro);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetAvisoPendentes", ReplyAction = "http://tempuri.org/IDocumentoService/GetAvisoPendentesResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendentesCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendentesCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendentesCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoPendentesCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> GetAvisoPendentes(short coUnidadeCadastro, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListById", ReplyAction = "http://tempuri.org/IDocumentoService/GetAvisoCheckListByIdResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListByIdCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListByIdCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListByIdCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListByIdCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST GetAvisoCheckListById(int coSeqDocCheckList);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckList", ReplyAction = "http://tempuri.org/IDocumentoService/GetAvisoCheckListResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoCheckListCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST GetAvisoCheckList(int coSeqDocCheckList, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCheckList", ReplyAction = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCheckListResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCheckListCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCheckListCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCheckListCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAvisoCheckListCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveDocumentoAvisoCheckList(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST model);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetAvisoChecklistCoProTipoDoc", ReplyAction = "http://tempuri.org/IDocumentoService/GetAvisoChecklistCoProTipoDocResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoChecklistCoProTipoDocCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoChecklistCoProTipoDocCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoChecklistCoProTipoDocCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetAvisoChecklistCoProTipoDocCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Nullable<int> GetAvisoChecklistCoProTipoDoc(int coProduto, int coSeqSinistroChecklist, int coProdutoTipoDocPai);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterCadastroASE", ReplyAction = "http://tempuri.org/IDocumentoService/FilterCadastroASEResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterCadastroASECLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterCadastroASECLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterCadastroASECLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterCadastroASECLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterCadastroASE(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterListaAreaDeTrabalhoPar", ReplyAction = "http://tempuri.org/IDocumentoService/FilterListaAreaDeTrabalhoParResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaAreaDeTrabalhoParCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaAreaDeTrabalhoParCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaAreaDeTrabalhoParCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaAreaDeTrabalhoParCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.AreaDeTrabalhoPar> FilterListaAreaDeTrabalhoPar(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterAreaDeTrabalhoPar", ReplyAction = "http://tempuri.org/IDocumentoService/FilterAreaDeTrabalhoParResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterAreaDeTrabalhoParCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterAreaDeTrabalhoParCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterAreaDeTrabalhoParCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterAreaDeTrabalhoParCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.AreaDeTrabalhoPar FilterAreaDeTrabalhoPar(WelvoZo.Corporativo.POCO.Retorno.AreaDeTrabalhoPar areaDeTrabalho, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetChecklistsByCodigoAse", ReplyAction = "http://tempuri.org/IDocumentoService/GetChecklistsByCodigoAseResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetChecklistsByCodigoAseCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetChecklistsByCodigoAseCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetChecklistsByCodigoAseCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetChecklistsByCodigoAseCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> GetChecklistsByCodigoAse(long coAse, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/TratarDocumentosAse", ReplyAction = "http://tempuri.org/IDocumentoService/TratarDocumentosAseResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/TratarDocumentosAseCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/TratarDocumentosAseCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/TratarDocumentosAseCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/TratarDocumentosAseCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool TratarDocumentosAse(System.Collections.ObjectModel.ObservableCollection<long> coAse);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListarDocumentosJuridicos", ReplyAction = "http://tempuri.org/IDocumentoService/ListarDocumentosJuridicosResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocumentosJuridicosCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocumentosJuridicosCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocumentosJuridicosCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListarDocumentosJuridicosCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarDocumentosJuridicos(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Documento> filters, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterFilhos, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ObterListaTipoDeRecibo", ReplyAction = "http://tempuri.org/IDocumentoService/ObterListaTipoDeReciboResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaTipoDeReciboCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaTipoDeReciboCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaTipoDeReciboCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaTipoDeReciboCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo> ObterListaTipoDeRecibo();

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterListaTipoDeRecibo", ReplyAction = "http://tempuri.org/IDocumentoService/FilterListaTipoDeReciboResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaTipoDeReciboCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaTipoDeReciboCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaTipoDeReciboCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterListaTipoDeReciboCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo> FilterListaTipoDeRecibo(WelvoZo.Corporativo.POCO.Pesquisa.Documento filter, int registrosPorPagina, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterTipoDeRecibo", ReplyAction = "http://tempuri.org/IDocumentoService/FilterTipoDeReciboResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterTipoDeReciboCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterTipoDeReciboCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterTipoDeReciboCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterTipoDeReciboCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo FilterTipoDeRecibo(WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo tipoDeRecibo, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ObterListaCodigosDocumentosRecibo", ReplyAction = "http://tempuri.org/IDocumentoService/ObterListaCodigosDocumentosReciboResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaCodigosDocumentosReciboCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaCodigosDocumentosReciboCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaCodigosDocumentosReciboCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaCodigosDocumentosReciboCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<long> ObterListaCodigosDocumentosRecibo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo> listaTipoRecibo);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterDocumentosFilhosAdministrativoSemRecibos", ReplyAction = "http://tempuri.org/IDocumentoService/FilterDocumentosFilhosAdministrativoSemRecibosResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosFilhosAdministrativoSemRecibosCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosFilhosAdministrativoSemRecibosCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosFilhosAdministrativoSemRecibosCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosFilhosAdministrativoSemRecibosCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterDocumentosFilhosAdministrativoSemRecibos(WelvoZo.Corporativo.POCO.Pesquisa.Documento filter, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeScpjud", ReplyAction = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeScpjudResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeScpjudCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeScpjudCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeScpjudCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeScpjudCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosJuridicosPorNumeroDeScpjud(string numeroScpjud, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeSinistro", ReplyAction = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeSinistroResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeSinistroCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeSinistroCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeSinistroCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeSinistroCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosAdministrativosPorNumeroDeSinistro(string numeroSinistro, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeSinistro", ReplyAction = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeSinistroResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeSinistroCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeSinistroCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeSinistroCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosJuridicosPorNumeroDeSinistroCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosJuridicosPorNumeroDeSinistro(string numeroSinistro, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeScpjud", ReplyAction = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeScpjudResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeScpjudCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeScpjudCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeScpjudCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ObterListaDocumentosAdministrativosPorNumeroDeScpjudCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosAdministrativosPorNumeroDeScpjud(string numeroScpjud, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveDocumentoEntregaDoBem", ReplyAction = "http://tempuri.org/IDocumentoService/SaveDocumentoEntregaDoBemResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoEntregaDoBemCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoEntregaDoBemCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoEntregaDoBemCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoEntregaDoBemCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.EntregaDoBem.Retorno SaveDocumentoEntregaDoBem(WelvoZo.Corporativo.POCO.EntregaDoBem.Contrato dadosContrato, WelvoZo.Corporativo.POCO.EntregaDoBem.Documento dadosDocumento, long coUsuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAlnonia", ReplyAction = "http://tempuri.org/IDocumentoService/SaveDocumentoAlnoniaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAlnoniaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAlnoniaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAlnoniaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/SaveDocumentoAlnoniaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Alnonia.Retorno SaveDocumentoAlnonia(WelvoZo.Corporativo.POCO.Alnonia.Documento dadosDocumento, long coUsuario);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetDocumentoHCP", ReplyAction = "http://tempuri.org/IDocumentoService/GetDocumentoHCPResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoHCPCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoHCPCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoHCPCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoHCPCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.DocumentoResponse> GetDocumentoHCP(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.HCP.DocumentoRequest request, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ListTipoAutenticacao", ReplyAction = "http://tempuri.org/IDocumentoService/ListTipoAutenticacaoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ListTipoAutenticacaoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ListTipoAutenticacaoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ListTipoAutenticacaoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ListTipoAutenticacaoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO> ListTipoAutenticacao(System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/LoadTipoAutenticacaoById", ReplyAction = "http://tempuri.org/IDocumentoService/LoadTipoAutenticacaoByIdResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/LoadTipoAutenticacaoByIdCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/LoadTipoAutenticacaoByIdCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/LoadTipoAutenticacaoByIdCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/LoadTipoAutenticacaoByIdCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO LoadTipoAutenticacaoById(long id);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/FilterDocumentosCadastradosPorUnidadeDetalhado", ReplyAction = "http://tempuri.org/IDocumentoService/FilterDocumentosCadastradosPorUnidadeDetalhadoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosCadastradosPorUnidadeDetalhadoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosCadastradosPorUnidadeDetalhadoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosCadastradosPorUnidadeDetalhadoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/FilterDocumentosCadastradosPorUnidadeDetalhadoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_DocumentosCadastradosPorUnidadeDetalhado_Result> FilterDocumentosCadastradosPorUnidadeDetalhado(System.DateTime dtInicio, System.DateTime dtFim, short coUnidade, short coProduto, short coTipoDocumento, short coTipoUnidade);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/GetDocumentoPai", ReplyAction = "http://tempuri.org/IDocumentoService/GetDocumentoPaiResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoPaiCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoPaiCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoPaiCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/GetDocumentoPaiCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_DOCUMENTOS GetDocumentoPai(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documentoFilho, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IDocumentoService/ProdutosMesmaDiretoriaPorDocumento", ReplyAction = "http://tempuri.org/IDocumentoService/ProdutosMesmaDiretoriaPorDocumentoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IDocumentoService/ProdutosMesmaDiretoriaPorDocumentoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IDocumentoService/ProdutosMesmaDiretoriaPorDocumentoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IDocumentoService/ProdutosMesmaDiretoriaPorDocumentoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IDocumentoService/ProdutosMesmaDiretoriaPorDocumentoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool ProdutosMesmaDiretoriaPorDocumento(long codigoDocumento, short codigoNovoProduto);
    }
}
