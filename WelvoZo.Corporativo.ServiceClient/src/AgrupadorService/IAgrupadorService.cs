namespace WelvoZo.Corporativo.ServiceClient.AgrupadorService {
    using System.ServiceModel;
    using WelvoZo.Library.Exceptions.Details;

    /// <summary>
    /// Contract of the Agrupador service, as its client AgrupadorServiceClient calls it. Each operation
    /// declares the four CL fault details, as the neighbouring contracts do.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "AgrupadorService.IAgrupadorService")]
    public interface IAgrupadorService {

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/Save", ReplyAction = "http://tempuri.org/IAgrupadorService/SaveResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/SaveCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/SaveCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/SaveCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/SaveCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR Save(WelvoZo.Corporativo.POCO.TB_AGRUPADOR entity);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/ListGroupTypes", ReplyAction = "http://tempuri.org/IAgrupadorService/ListGroupTypesResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/ListGroupTypesCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/ListGroupTypesCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/ListGroupTypesCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/ListGroupTypesCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO> ListGroupTypes(System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/SaveAgrupadorGrupoGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/SaveAgrupadorGrupoGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/SaveAgrupadorGrupoGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/SaveAgrupadorGrupoGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/SaveAgrupadorGrupoGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/SaveAgrupadorGrupoGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR SaveAgrupadorGrupoGrupo(WelvoZo.Corporativo.POCO.TB_AGRUPADOR entityAgrupador, WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR entityGrupoGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadById", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadByIdResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadByIdCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadByIdCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadByIdCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadByIdCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR LoadById(long idEntity);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/Load", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR Load(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/Filter", ReplyAction = "http://tempuri.org/IAgrupadorService/FilterResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/FilterCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/FilterCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/FilterCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/FilterCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/FilterNotPaged", ReplyAction = "http://tempuri.org/IAgrupadorService/FilterNotPagedResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/FilterNotPagedCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/FilterNotPagedCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/FilterNotPagedCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/FilterNotPagedCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadTGGrupoDados", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadTGGrupoDadosResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadTGGrupoDadosCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadTGGrupoDadosCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadTGGrupoDadosCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadTGGrupoDadosCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS LoadTGGrupoDados(WelvoZo.Corporativo.POCO.Pesquisa.TGGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/FilterTGGrupoDados", ReplyAction = "http://tempuri.org/IAgrupadorService/FilterTGGrupoDadosResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/FilterTGGrupoDadosCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/FilterTGGrupoDadosCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/FilterTGGrupoDadosCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/FilterTGGrupoDadosCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> FilterTGGrupoDados(WelvoZo.Corporativo.POCO.Pesquisa.TGGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoveDocument", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoveDocumentResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoveDocument(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO entity);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoveDocuments", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoveDocumentsResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentsCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentsCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentsCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveDocumentsCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoveDocuments(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> entities);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/ListarTipoGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/ListarTipoGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/ListarTipoGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/ListarTipoGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/ListarTipoGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/ListarTipoGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO> ListarTipoGrupo();

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/CapturarAgrupador", ReplyAction = "http://tempuri.org/IAgrupadorService/CapturarAgrupadorResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarAgrupadorCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarAgrupadorCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarAgrupadorCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarAgrupadorCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR CapturarAgrupador(string nuAgrupador);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/CapturarSoAgruador", ReplyAction = "http://tempuri.org/IAgrupadorService/CapturarSoAgruadorResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarSoAgruadorCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarSoAgruadorCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarSoAgruadorCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/CapturarSoAgruadorCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR CapturarSoAgruador(string nuAgrupador);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RecepcionarPacote", ReplyAction = "http://tempuri.org/IAgrupadorService/RecepcionarPacoteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RecepcionarPacoteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RecepcionarPacoteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RecepcionarPacoteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RecepcionarPacoteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RecepcionarPacote(int coPacote, short coProduto);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/ListarPacote", ReplyAction = "http://tempuri.org/IAgrupadorService/ListarPacoteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/ListarPacoteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/ListarPacoteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/ListarPacoteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/ListarPacoteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> ListarPacote(out int qtdeTotal, string nuAgrupador, System.Nullable<long> nuLacre, byte tipoGrupo, System.Nullable<bool> stProcessado, System.Nullable<short> coProduto, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, int qtdePorPg, int indice);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GerarAgrupador", ReplyAction = "http://tempuri.org/IAgrupadorService/GerarAgrupadorResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR GerarAgrupador(System.Nullable<short> coProduto, byte coTipoGrupo, short coUnidade);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorComUsuario", ReplyAction = "http://tempuri.org/IAgrupadorService/GerarAgrupadorComUsuarioResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorComUsuarioCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorComUsuarioCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorComUsuarioCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GerarAgrupadorComUsuarioCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR GerarAgrupadorComUsuario(System.Nullable<short> coProduto, byte coTipoGrupo, short coUnidade, decimal coUsuarioCadastro);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/QtdeAgrupadoresAbertos", ReplyAction = "http://tempuri.org/IAgrupadorService/QtdeAgrupadoresAbertosResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/QtdeAgrupadoresAbertosCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/QtdeAgrupadoresAbertosCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/QtdeAgrupadoresAbertosCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/QtdeAgrupadoresAbertosCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int QtdeAgrupadoresAbertos();

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoUnidadesValidas", ReplyAction = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoUnidadesValidasResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoUnidadesValidasCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoUnidadesValidasCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoUnidadesValidasCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoUnidadesValidasCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AdicionarDocGrupoUnidadesValidas(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarDocGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AdicionarDocGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int RemoverDocGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoLista", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoListaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoListaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoListaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoListaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocGrupoListaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool RemoverDocGrupoLista(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> rlDocGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoverDocMicrofilme", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoverDocMicrofilmeResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocMicrofilmeCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocMicrofilmeCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocMicrofilmeCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverDocMicrofilmeCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int RemoverDocMicrofilme(int coMicrofilme, int coPacote, long coDocumento);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoverGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoverGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int RemoverGrupo(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoLista", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoverGrupoListaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoListaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoListaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoListaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoverGrupoListaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool RemoverGrupoLista(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR> rlGrupoGrupoList);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AdicionarGrupoGrupo(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoSemUsuario", ReplyAction = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoSemUsuarioResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoSemUsuarioCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoSemUsuarioCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoSemUsuarioCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoSemUsuarioCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AdicionarGrupoGrupoSemUsuario(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoAndMetadataPrincipal", ReplyAction = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoAndMetadataPrincipalResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoAndMetadataPrincipalCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoAndMetadataPrincipalCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoAndMetadataPrincipalCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AdicionarGrupoGrupoAndMetadataPrincipalCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AdicionarGrupoGrupoAndMetadataPrincipal(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/EditarMetadataPrincipal", ReplyAction = "http://tempuri.org/IAgrupadorService/EditarMetadataPrincipalResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/EditarMetadataPrincipalCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/EditarMetadataPrincipalCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/EditarMetadataPrincipalCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/EditarMetadataPrincipalCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int EditarMetadataPrincipal(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AtualizarAgrupador", ReplyAction = "http://tempuri.org/IAgrupadorService/AtualizarAgrupadorResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarAgrupadorCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarAgrupadorCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarAgrupadorCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarAgrupadorCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AtualizarAgrupador(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupador);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/ListarRlsDocs", ReplyAction = "http://tempuri.org/IAgrupadorService/ListarRlsDocsResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsDocsCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsDocsCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsDocsCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsDocsCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> ListarRlsDocs(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador entityFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl pgControl);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/ListarRlsGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/ListarRlsGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/ListarRlsGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR> ListarRlsGrupo(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador entityFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl pgControl);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/FilterDocGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/FilterDocGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/FilterDocGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/FilterDocGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/FilterDocGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/FilterDocGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> FilterDocGrupo(WelvoZo.Corporativo.POCO.Pesquisa.AgrupadorDocumento entityFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl pag, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadDocumentGroupHierarchy", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadDocumentGroupHierarchyResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadDocumentGroupHierarchyCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadDocumentGroupHierarchyCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadDocumentGroupHierarchyCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadDocumentGroupHierarchyCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.Hierarquia LoadDocumentGroupHierarchy(long CoDocumento, bool inverse);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchy", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.Hierarquia LoadAgrupadorGroupHierarchy(long CoAgrupador, bool inverse);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyPaginado", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyPaginadoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyPaginadoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyPaginadoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyPaginadoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadAgrupadorGroupHierarchyPaginadoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.Hierarquia LoadAgrupadorGroupHierarchyPaginado(long CoAgrupador, bool inverse, ref WelvoZo.Util.Paginacao.PaginacaoControl pag);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadFilhosAgrupadorGroupHierarchyPaginado", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadFilhosAgrupadorGroupHierarchyPaginadoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadFilhosAgrupadorGroupHierarchyPaginadoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadFilhosAgrupadorGroupHierarchyPaginadoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadFilhosAgrupadorGroupHierarchyPaginadoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadFilhosAgrupadorGroupHierarchyPaginadoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> LoadFilhosAgrupadorGroupHierarchyPaginado(long CoAgrupador, bool inverse, ref WelvoZo.Util.Paginacao.PaginacaoControl pag);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/SaveMeta", ReplyAction = "http://tempuri.org/IAgrupadorService/SaveMetaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveMeta(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA entity);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/SaveMetas", ReplyAction = "http://tempuri.org/IAgrupadorService/SaveMetasResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetasCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetasCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetasCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/SaveMetasCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveMetas(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA> entities);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/LoadMeta", ReplyAction = "http://tempuri.org/IAgrupadorService/LoadMetaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/LoadMetaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/LoadMetaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/LoadMetaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/LoadMetaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA LoadMeta(WelvoZo.Corporativo.POCO.Pesquisa.AgrupadorMetadata filterEntity);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/FilterMetas", ReplyAction = "http://tempuri.org/IAgrupadorService/FilterMetasResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/FilterMetasCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/FilterMetasCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/FilterMetasCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/FilterMetasCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA> FilterMetas(WelvoZo.Corporativo.POCO.Pesquisa.AgrupadorMetadata filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/FilterGroupTypes", ReplyAction = "http://tempuri.org/IAgrupadorService/FilterGroupTypesResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/FilterGroupTypesCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/FilterGroupTypesCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/FilterGroupTypesCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/FilterGroupTypesCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO> FilterGroupTypes(WelvoZo.Corporativo.POCO.Pesquisa.TipoGrupos filterEntity);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/TransferGroups", ReplyAction = "http://tempuri.org/IAgrupadorService/TransferGroupsResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/TransferGroupsCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/TransferGroupsCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/TransferGroupsCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/TransferGroupsCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int TransferGroups(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupadorDestino, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR> agrupadores, WelvoZo.Core.Security.POCO.TB_USUARIO usuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/HasAgrupadorPaiAtivo", ReplyAction = "http://tempuri.org/IAgrupadorService/HasAgrupadorPaiAtivoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/HasAgrupadorPaiAtivoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/HasAgrupadorPaiAtivoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/HasAgrupadorPaiAtivoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/HasAgrupadorPaiAtivoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool HasAgrupadorPaiAtivo(string numeroFormatado);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetTGGrupoDadosAndMetadata", ReplyAction = "http://tempuri.org/IAgrupadorService/GetTGGrupoDadosAndMetadataResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetTGGrupoDadosAndMetadataCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetTGGrupoDadosAndMetadataCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetTGGrupoDadosAndMetadataCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetTGGrupoDadosAndMetadataCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.Generic.Dictionary<string, int> GetTGGrupoDadosAndMetadata(string numeroFormatado);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetMetasAgrupadorPai", ReplyAction = "http://tempuri.org/IAgrupadorService/GetMetasAgrupadorPaiResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetMetasAgrupadorPaiCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetMetasAgrupadorPaiCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetMetasAgrupadorPaiCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetMetasAgrupadorPaiCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA> GetMetasAgrupadorPai(int coGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyMicrofilme", ReplyAction = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyMicrofilmeResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyMicrofilmeCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyMicrofilmeCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyMicrofilmeCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyMicrofilmeCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<short> GetIdsMetasReadOnlyMicrofilme();

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyGaveta", ReplyAction = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyGavetaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyGavetaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyGavetaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyGavetaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyGavetaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<short> GetIdsMetasReadOnlyGaveta();

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyFileira", ReplyAction = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyFileiraResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyFileiraCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyFileiraCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyFileiraCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetIdsMetasReadOnlyFileiraCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<short> GetIdsMetasReadOnlyFileira();

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacote", ReplyAction = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacoteResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacoteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacoteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacoteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacoteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Nullable<int> GetGrupoDocumentosInPacote(long numeroDocumento);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacotePasta", ReplyAction = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacotePastaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacotePastaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacotePastaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacotePastaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/GetGrupoDocumentosInPacotePastaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        string GetGrupoDocumentosInPacotePasta(long numeroDocumento);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewDocGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewDocGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewDocGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewDocGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewDocGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewDocGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoveAndAddNewDocGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO docGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewGrupoGrupo", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewGrupoGrupoResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewGrupoGrupoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewGrupoGrupoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewGrupoGrupoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveAndAddNewGrupoGrupoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoveAndAddNewGrupoGrupo(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR agrupador_agrupador, bool isCaixa);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/VincularDocumentosMicrofilme", ReplyAction = "http://tempuri.org/IAgrupadorService/VincularDocumentosMicrofilmeResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/VincularDocumentosMicrofilmeCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/VincularDocumentosMicrofilmeCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/VincularDocumentosMicrofilmeCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/VincularDocumentosMicrofilmeCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void VincularDocumentosMicrofilme(int coGrupo, decimal coUsuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/DuplicarMicrofilme", ReplyAction = "http://tempuri.org/IAgrupadorService/DuplicarMicrofilmeResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/DuplicarMicrofilmeCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/DuplicarMicrofilmeCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/DuplicarMicrofilmeCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/DuplicarMicrofilmeCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void DuplicarMicrofilme(int coGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RecuperarDimensoesCaixa", ReplyAction = "http://tempuri.org/IAgrupadorService/RecuperarDimensoesCaixaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RecuperarDimensoesCaixaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RecuperarDimensoesCaixaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RecuperarDimensoesCaixaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RecuperarDimensoesCaixaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DIMENSAO> RecuperarDimensoesCaixa(int coTipoGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AtualizarMicrofilmeCopia", ReplyAction = "http://tempuri.org/IAgrupadorService/AtualizarMicrofilmeCopiaResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarMicrofilmeCopiaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarMicrofilmeCopiaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarMicrofilmeCopiaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AtualizarMicrofilmeCopiaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void AtualizarMicrofilmeCopia(int coGrupo);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/RemoveBatchGroups", ReplyAction = "http://tempuri.org/IAgrupadorService/RemoveBatchGroupsResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveBatchGroupsCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveBatchGroupsCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveBatchGroupsCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/RemoveBatchGroupsCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int RemoveBatchGroups(int idAgrupadorPai, System.Collections.ObjectModel.ObservableCollection<int> idAgrupadoresFilhos, decimal idUsuario);

        [OperationContract(Action = "http://tempuri.org/IAgrupadorService/AddBatchGroups", ReplyAction = "http://tempuri.org/IAgrupadorService/AddBatchGroupsResponse")]
        [FaultContract(typeof(CLErrorDetail), Action = "http://tempuri.org/IAgrupadorService/AddBatchGroupsCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLLegacyDetail), Action = "http://tempuri.org/IAgrupadorService/AddBatchGroupsCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLValidationDetail), Action = "http://tempuri.org/IAgrupadorService/AddBatchGroupsCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(CLBusinessDetail), Action = "http://tempuri.org/IAgrupadorService/AddBatchGroupsCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int AddBatchGroups(int idAgrupadorPai, System.Collections.ObjectModel.ObservableCollection<int> idAgrupadoresFilhos, decimal idUsuario);
    }
}
