namespace WelvoZo.Corporativo.ServiceClient.TramitacaoService {
    using System;
    using System.ServiceModel;
    using WelvoZo.Library.Exceptions.Details;

    /// <summary>
    /// Contract of the Tramitacao service, as its client TramitacaoServiceClient calls it. Each operation
    /// declares the four CL fault details, as the neighbouring contracts do.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "TramitacaoService.ITramitacaoService")]
    public interface ITramitacaoService {

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/LoadById", ReplyAction = "http://tempuri.org/ITramitacaoService/LoadByIdResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/LoadByIdCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/LoadByIdCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/LoadByIdCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/LoadByIdCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TRAMITE LoadById(long idTramite);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/Load", ReplyAction = "http://tempuri.org/ITramitacaoService/LoadResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/LoadCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/LoadCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/LoadCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/LoadCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TRAMITE Load(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/Save", ReplyAction = "http://tempuri.org/ITramitacaoService/SaveResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/SaveCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/SaveCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/SaveCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/SaveCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void Save(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/LoadLastByIdAndType", ReplyAction = "http://tempuri.org/ITramitacaoService/LoadLastByIdAndTypeResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastByIdAndTypeCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastByIdAndTypeCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastByIdAndTypeCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastByIdAndTypeCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TRAMITE LoadLastByIdAndType(long codigo, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/LoadLast", ReplyAction = "http://tempuri.org/ITramitacaoService/LoadLastResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/LoadLastCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TRAMITE LoadLast(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/Filter", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/FilterNotPaged", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterNotPagedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterNotPagedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterNotPagedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterNotPagedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterNotPagedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/FilterByGroupType", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterByGroupTypeResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterByGroupTypeCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterByGroupTypeCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterByGroupTypeCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterByGroupTypeCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterByGroupType(long codigo, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/FilterPendent", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterPendentResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendent(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/FilterPendentNotPaged", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterPendentNotPagedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentNotPagedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentNotPagedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentNotPagedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentNotPagedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendentNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacres", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterPendentLacresResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendentLacres(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresNotPaged", ReplyAction = "http://tempuri.org/ITramitacaoService/FilterPendentLacresNotPagedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresNotPagedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresNotPagedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresNotPagedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/FilterPendentLacresNotPagedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendentLacresNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/SaveConversa", ReplyAction = "http://tempuri.org/ITramitacaoService/SaveConversaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/SaveConversaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/SaveConversaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/SaveConversaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/SaveConversaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveConversa(WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA conversa);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/AceitarDivergir", ReplyAction = "http://tempuri.org/ITramitacaoService/AceitarDivergirResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarDivergirCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarDivergirCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarDivergirCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarDivergirCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        decimal AceitarDivergir(long coTramite, short coUnidade, int coUsuario, string divergencia, bool isMalote, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS> itemsMalote);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/AceitarLista", ReplyAction = "http://tempuri.org/ITramitacaoService/AceitarListaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarListaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarListaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarListaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/AceitarListaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void AceitarLista(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramiteAceite, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramiteDivergir, short coUnidade, decimal coUsuario, string divergencia);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/InserirTramitePeso", ReplyAction = "http://tempuri.org/ITramitacaoService/InserirTramitePesoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/InserirTramitePesoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/InserirTramitePesoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/InserirTramitePesoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/InserirTramitePesoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void InserirTramitePeso(WelvoZo.Corporativo.POCO.TA_TRAMITE_PESO tramitePeso);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/SalvarResposta", ReplyAction = "http://tempuri.org/ITramitacaoService/SalvarRespostaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA SalvarResposta(long coTramite, bool isMalote, int coUsuario, string conversa, short coUnidadeUser);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaTipo", ReplyAction = "http://tempuri.org/ITramitacaoService/SalvarRespostaTipoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaTipoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaTipoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaTipoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/SalvarRespostaTipoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA SalvarRespostaTipo(long coTramite, bool isMalote, int coUsuario, string conversa, byte tipoConversa, short coUnidadeUser);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/AtualizarConversas", ReplyAction = "http://tempuri.org/ITramitacaoService/AtualizarConversasResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/AtualizarConversasCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/AtualizarConversasCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/AtualizarConversasCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/AtualizarConversasCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void AtualizarConversas(long coTramite, bool isMalote, short coUnidade);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/Extraviar", ReplyAction = "http://tempuri.org/ITramitacaoService/ExtraviarResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void Extraviar(long coTramite, bool isMalote, int coUsuario);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/ExtraviarLista", ReplyAction = "http://tempuri.org/ITramitacaoService/ExtraviarListaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarListaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarListaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarListaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/ExtraviarListaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void ExtraviarLista(System.Collections.Generic.Dictionary<long, bool> dictCoTramiteIsMalote, int coUsuario);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarNew", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarNewResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarNewCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarNewCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarNewCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarNewCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarNew(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarLacreItemSolreviaVerificacaoEmprestimo", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarLacreItemSolreviaVerificacaoEmprestimoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreItemSolreviaVerificacaoEmprestimoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreItemSolreviaVerificacaoEmprestimoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreItemSolreviaVerificacaoEmprestimoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreItemSolreviaVerificacaoEmprestimoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarLacreItemSolreviaVerificacaoEmprestimo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramitesMalotesLacre, short coUnidade, int coUsuario);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarLacreBagItemVerificacaoEmprestimo", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarLacreBagItemVerificacaoEmprestimoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreBagItemVerificacaoEmprestimoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreBagItemVerificacaoEmprestimoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreBagItemVerificacaoEmprestimoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreBagItemVerificacaoEmprestimoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarLacreBagItemVerificacaoEmprestimo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramitesMalotesLacre);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreSolrevia", ReplyAction = "http://tempuri.org/ITramitacaoService/CadastrarLacreSolreviaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreSolreviaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreSolreviaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreSolreviaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreSolreviaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB CadastrarLacreSolrevia(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupador, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> listaTramitesMalotesLacre, short coUnidade, int coUsuario);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreBag", ReplyAction = "http://tempuri.org/ITramitacaoService/CadastrarLacreBagResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreBagCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreBagCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreBagCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/CadastrarLacreBagCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB CadastrarLacreBag(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupador, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> listaTramitesMalotesLacre, short coUnidadeEntrada, int coUsuario);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarLacreGealcItemVerificacaoEmprestimo", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarLacreGealcItemVerificacaoEmprestimoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreGealcItemVerificacaoEmprestimoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreGealcItemVerificacaoEmprestimoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreGealcItemVerificacaoEmprestimoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarLacreGealcItemVerificacaoEmprestimoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarLacreGealcItemVerificacaoEmprestimo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramitesMalotesLacre);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarItemVerificacaoEmprestimo", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarItemVerificacaoEmprestimoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemVerificacaoEmprestimoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemVerificacaoEmprestimoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemVerificacaoEmprestimoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemVerificacaoEmprestimoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarItemVerificacaoEmprestimo(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarItemRota", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarItemRotaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemRotaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemRotaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemRotaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemRotaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarItemRota(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/LoadTramiteHierarchy", ReplyAction = "http://tempuri.org/ITramitacaoService/LoadTramiteHierarchyResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/LoadTramiteHierarchyCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/LoadTramiteHierarchyCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/LoadTramiteHierarchyCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/LoadTramiteHierarchyCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.TramiteHierarquia LoadTramiteHierarchy(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> tramites);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/VerificarPendenciaAceite", ReplyAction = "http://tempuri.org/ITramitacaoService/VerificarPendenciaAceiteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/VerificarPendenciaAceiteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/VerificarPendenciaAceiteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/VerificarPendenciaAceiteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/VerificarPendenciaAceiteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void VerificarPendenciaAceite();

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/EnviarEmailProvidenciaAceite", ReplyAction = "http://tempuri.org/ITramitacaoService/EnviarEmailProvidenciaAceiteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/EnviarEmailProvidenciaAceiteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/EnviarEmailProvidenciaAceiteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/EnviarEmailProvidenciaAceiteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/EnviarEmailProvidenciaAceiteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void EnviarEmailProvidenciaAceite();

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/TramitarItemEsteiraRFID", ReplyAction = "http://tempuri.org/ITramitacaoService/TramitarItemEsteiraRFIDResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemEsteiraRFIDCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemEsteiraRFIDCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemEsteiraRFIDCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/TramitarItemEsteiraRFIDCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int TramitarItemEsteiraRFID(short unidadeOrigem, short unidadeDestino, decimal idUsuario, long codigoItem, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/GetTempoMediaTramiteLacres", ReplyAction = "http://tempuri.org/ITramitacaoService/GetTempoMediaTramiteLacresResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/GetTempoMediaTramiteLacresCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/GetTempoMediaTramiteLacresCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/GetTempoMediaTramiteLacresCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/GetTempoMediaTramiteLacresCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TempoMediaTramiteLacre_Result> GetTempoMediaTramiteLacres(System.Nullable<int> coSolrevia, System.Nullable<System.DateTime> dataInicio, System.Nullable<System.DateTime> dataFim, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/GetLastTramite", ReplyAction = "http://tempuri.org/ITramitacaoService/GetLastTramiteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/GetLastTramiteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/GetLastTramiteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/GetLastTramiteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/GetLastTramiteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TRAMITE GetLastTramite(WelvoZo.Corporativo.POCO.Pesquisa.Unidade unidade);

        [OperationContract(Action = "http://tempuri.org/ITramitacaoService/AtualziarDtTramite", ReplyAction = "http://tempuri.org/ITramitacaoService/AtualziarDtTramiteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/ITramitacaoService/AtualziarDtTramiteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/ITramitacaoService/AtualziarDtTramiteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/ITramitacaoService/AtualziarDtTramiteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/ITramitacaoService/AtualziarDtTramiteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void AtualziarDtTramite(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite, System.DateTime dtTramite);
    }
}
