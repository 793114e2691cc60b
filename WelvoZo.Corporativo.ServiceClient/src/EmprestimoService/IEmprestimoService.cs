namespace WelvoZo.Corporativo.ServiceClient.EmprestimoService {
    using System.ServiceModel;
    using System.Runtime.CompilerServices;
    
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName="EmprestimoService.IEmprestimoService")]
    public interface IEmprestimoService {
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/LoadById", ReplyAction="http://tempuri.org/IEmprestimoService/LoadByIdResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/LoadByIdCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/LoadByIdCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/LoadByIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/LoadByIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_EMPRESTIMO LoadById(long idEntity);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/Load", ReplyAction="http://tempuri.org/IEmprestimoService/LoadResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/LoadCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/LoadCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/LoadCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/LoadCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_EMPRESTIMO Load(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/Filter", ReplyAction="http://tempuri.org/IEmprestimoService/FilterResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterNotPaged", ReplyAction="http://tempuri.org/IEmprestimoService/FilterNotPagedResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterNotPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterNotPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterNotPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterNotPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterLastLoanItemNotPaged", ReplyAction="http://tempuri.org/IEmprestimoService/FilterLastLoanItemNotPagedResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterLastLoanItemNotPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterLastLoanItemNotPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterLastLoanItemNotPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterLastLoanItemNotPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM FilterLastLoanItemNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/SaveLoan", ReplyAction="http://tempuri.org/IEmprestimoService/SaveLoanResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/SaveLoanCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/SaveLoanCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/SaveLoanCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/SaveLoanCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long SaveLoan(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO entity);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/SaveItemEvent", ReplyAction="http://tempuri.org/IEmprestimoService/SaveItemEventResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void SaveItemEvent(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM entity);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/SaveItemEventMobileAndRemoveGroup", ReplyAction="http://tempuri.org/IEmprestimoService/SaveItemEventMobileAndRemoveGroupResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventMobileAndRemoveGroupCLErrorDet" +
            "ailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventMobileAndRemoveGroupCLBusines" +
            "sDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventMobileAndRemoveGroupCLLegacyDet" +
            "ailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/SaveItemEventMobileAndRemoveGroupCLValidat" +
            "ionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void SaveItemEventMobileAndRemoveGroup(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, System.Nullable<int> coGrupoPai, string nuGrupoFilho);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/LiberarEscaninho", ReplyAction="http://tempuri.org/IEmprestimoService/LiberarEscaninhoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/LiberarEscaninhoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/LiberarEscaninhoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/LiberarEscaninhoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/LiberarEscaninhoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void LiberarEscaninho(int codigoEmprestimo, decimal coUsuario);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void FinalizarEmprestimo(int codigoEmprestimo, decimal coUsuario);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoComInconsistencia", ReplyAction="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoComInconsistenciaResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoComInconsistenciaCLLegac" +
            "yDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoComInconsistenciaCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoComInconsistenciaCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FinalizarEmprestimoComInconsistenciaCLBusines" +
            "sDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void FinalizarEmprestimoComInconsistencia(int codigoEmprestimo, decimal coUsuario, byte codigoInconsistencia, string descInconsistencia);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ListarPrioridadeEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/ListarPrioridadeEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ListarPrioridadeEmprestimoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ListarPrioridadeEmprestimoCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ListarPrioridadeEmprestimoCLValidationDeta" +
            "ilFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ListarPrioridadeEmprestimoCLBusinessDetail" +
            "Fault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRIORIDADE> ListarPrioridadeEmprestimo();
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ListarStatusEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/ListarStatusEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ListarStatusEmprestimoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ListarStatusEmprestimoCLValidationDeta" +
            "ilFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ListarStatusEmprestimoCLBusinessDetail" +
            "Fault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ListarStatusEmprestimoCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO> ListarStatusEmprestimo();
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterDocLoan", ReplyAction="http://tempuri.org/IEmprestimoService/FilterDocLoanResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterDocLoanCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterDocLoanCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterDocLoanCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterDocLoanCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<long>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [ServiceKnownType(typeof(System.Collections.Generic.Dictionary<string,int>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_EVENTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_USUARIO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_AGRUPADOR))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_RFID>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_RFID))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_SINISTRO_CHECKLIST))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_COBERTURA_ASE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_MOTIVO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_HISTORICO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_HISTORICO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_VALIDACAO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_INTEGRACAO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_INTEGRACAO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_CATEG_DOC))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_REGRA_VALID))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_CONTATOS))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_CONTATO_FONES>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_CONTATO_FONES))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_TELEFONES))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_ENDERECO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_CIDADE))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_UFS))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PROPOSTA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_PROPOSTA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_PESSOA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ENDERECO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_METADATA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_MALOTES))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_CORES))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPOITEM_MALOTE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_CONFERENCIA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_UNIDADE))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_EMPRESA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_UNIDADE>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO_TIPO_DOCUMENTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_TRAMITE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_PESO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_ESCANINHO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_PRIORIDADE))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_DICIONARIO_DADOS))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_DIMENSAO))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_DOCUMENTO))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DIMENSAO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRIORIDADE>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.ConsultaDocumentoEmprestimo_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.ConsultaDocumentoEmprestimo_Result))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimento_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimento_Result))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalharEmprestimoItem_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.DetalharEmprestimoItem_Result))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalharItem_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.DetalharItem_Result))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.EscaninhosOcupados_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.EscaninhosOcupados_Result))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalheDocumentoSISDOC_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.DetalheDocumentoSISDOC_Result))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.AdicionarDiasUteis_Result))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO>))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimentoNovaUnidade_Result>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimentoNovaUnidade_Result))]
        [ServiceKnownType(typeof(WelvoZo.Util.Paginacao.PaginacaoControl))]
        [ServiceKnownType(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail))]
        [ServiceKnownType(typeof(WelvoZo.Library.Exceptions.Details.CLDetail))]
        [ServiceKnownType(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail))]
        [ServiceKnownType(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail))]
        [ServiceKnownType(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemMalote))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Enums.SituacaoTramite))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Armazenamento>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Retorno.Armazenamento))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItemEvento))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [ServiceKnownType(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Tramite))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Malote))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Fila))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote))]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.ConsultaDocumentoEmprestimo_Result> FilterDocLoan(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, short coNomeFantasia, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimento", ReplyAction="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoCLLegacyD" +
            "etailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoCLBusines" +
            "sDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoCLValida" +
            "tionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimento_Result> FilterEmprestimosEmAtendimento(decimal coUsuario, string observacao, ref string erroResult);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterDetalharEmprestimoItem", ReplyAction="http://tempuri.org/IEmprestimoService/FilterDetalharEmprestimoItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharEmprestimoItemCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharEmprestimoItemCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharEmprestimoItemCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharEmprestimoItemCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalharEmprestimoItem_Result> FilterDetalharEmprestimoItem(int co_Emprestimo_Item, int co_Emprestimo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterDetalharItemNaoEmprestado", ReplyAction="http://tempuri.org/IEmprestimoService/FilterDetalharItemNaoEmprestadoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharItemNaoEmprestadoCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharItemNaoEmprestadoCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharItemNaoEmprestadoCLValid" +
            "ationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterDetalharItemNaoEmprestadoCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalharItem_Result> FilterDetalharItemNaoEmprestado(System.Nullable<long> coDocumento, System.Nullable<int> coGrupo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ListarEscaninhos", ReplyAction="http://tempuri.org/IEmprestimoService/ListarEscaninhosResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ListarEscaninhosCLBusinessDetailFau" +
            "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ListarEscaninhosCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ListarEscaninhosCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ListarEscaninhosCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.EscaninhosOcupados_Result> ListarEscaninhos();
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DisponibilidadeDocumento", ReplyAction="http://tempuri.org/IEmprestimoService/DisponibilidadeDocumentoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeDocumentoCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeDocumentoCLValidationD" +
            "etailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeDocumentoCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeDocumentoCLErrorDetailFau" +
            "lt", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool DisponibilidadeDocumento(long codigoDocumento);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DisponibilidadeCaixa", ReplyAction="http://tempuri.org/IEmprestimoService/DisponibilidadeCaixaResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeCaixaCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeCaixaCLBusinessDetai" +
            "lFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeCaixaCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeCaixaCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool DisponibilidadeCaixa(long codCaixa);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DisponibilidadeLegado", ReplyAction="http://tempuri.org/IEmprestimoService/DisponibilidadeLegadoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeLegadoCLBusinessDetai" +
            "lFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeLegadoCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeLegadoCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeLegadoCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool DisponibilidadeLegado(long codigoLegado);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DisponibilidadeItem", ReplyAction="http://tempuri.org/IEmprestimoService/DisponibilidadeItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeItemCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeItemCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeItemCLValidationDe" +
            "tailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DisponibilidadeItemCLBusinessDetail" +
            "Fault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool DisponibilidadeItem(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem emprestimoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DetalheDocumentoSISDOC", ReplyAction="http://tempuri.org/IEmprestimoService/DetalheDocumentoSISDOCResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DetalheDocumentoSISDOCCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DetalheDocumentoSISDOCCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DetalheDocumentoSISDOCCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DetalheDocumentoSISDOCCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalheDocumentoSISDOC_Result> DetalheDocumentoSISDOC(System.Nullable<int> coDocumento);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/AdicionarDiasUteis", ReplyAction="http://tempuri.org/IEmprestimoService/AdicionarDiasUteisResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarDiasUteisCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarDiasUteisCLBusinessDetail" +
            "Fault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarDiasUteisCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarDiasUteisCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.AdicionarDiasUteis_Result AdicionarDiasUteis(System.Nullable<System.DateTime> dATA, System.Nullable<int> dIAS_UTEIS, System.Nullable<bool> cONSIDERAR_FERIADOS);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ListarInconsistencias", ReplyAction="http://tempuri.org/IEmprestimoService/ListarInconsistenciasResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ListarInconsistenciasCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ListarInconsistenciasCLValidationD" +
            "etailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ListarInconsistenciasCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ListarInconsistenciasCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO> ListarInconsistencias();
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ArmazenarItem", ReplyAction="http://tempuri.org/IEmprestimoService/ArmazenarItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarItemCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarItemCLBusinessDetailFau" +
            "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarItemCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarItemCLValidationDetailF" +
            "ault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void ArmazenarItem(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, string nuGrupoFilho, int coGrupoPai);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ArmazenarCaixa", ReplyAction="http://tempuri.org/IEmprestimoService/ArmazenarCaixaResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarCaixaCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarCaixaCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarCaixaCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ArmazenarCaixaCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void ArmazenarCaixa(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR agrupador_agrupador);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RecuperarItensDevolucao", ReplyAction="http://tempuri.org/IEmprestimoService/RecuperarItensDevolucaoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarItensDevolucaoCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarItensDevolucaoCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarItensDevolucaoCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarItensDevolucaoCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM> RecuperarItensDevolucao(decimal coUsuario);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoEventoeItemEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/RecuperarUltimoEventoeItemEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoEventoeItemEmprestimoCLBu" +
            "sinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoEventoeItemEmprestimoCLVa" +
            "lidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoEventoeItemEmprestimoCLEr" +
            "rorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoEventoeItemEmprestimoCLLe" +
            "gacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.Generic.Dictionary<string, int> RecuperarUltimoEventoeItemEmprestimo(WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo tipoItem, long coItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/AdicionarItemEmDevolucao", ReplyAction="http://tempuri.org/IEmprestimoService/AdicionarItemEmDevolucaoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemEmDevolucaoCLValida" +
            "tionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemEmDevolucaoCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemEmDevolucaoCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemEmDevolucaoCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AdicionarItemEmDevolucao(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/AdicionarItemAoEscaninho", ReplyAction="http://tempuri.org/IEmprestimoService/AdicionarItemAoEscaninhoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemAoEscaninhoCLBusin" +
            "essDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemAoEscaninhoCLValid" +
            "ationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemAoEscaninhoCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItemAoEscaninhoCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AdicionarItemAoEscaninho(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo tipoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DesreservarItem", ReplyAction="http://tempuri.org/IEmprestimoService/DesreservarItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DesreservarItemCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DesreservarItemCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DesreservarItemCLBusinessDetai" +
            "lFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DesreservarItemCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void DesreservarItem(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, bool isReenvio);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/VincularCaixaItem", ReplyAction="http://tempuri.org/IEmprestimoService/VincularCaixaItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/VincularCaixaItemCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/VincularCaixaItemCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/VincularCaixaItemCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/VincularCaixaItemCLBusinessDetai" +
            "lFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void VincularCaixaItem(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, string nuGrupoFilho, int coGrupoPai, int codigoEmprestimo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/VerificaEmprestimoItem", ReplyAction="http://tempuri.org/IEmprestimoService/VerificaEmprestimoItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/VerificaEmprestimoItemCLErrorDetailFa" +
            "ult", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/VerificaEmprestimoItemCLLegacyDet" +
            "ailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/VerificaEmprestimoItemCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/VerificaEmprestimoItemCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool VerificaEmprestimoItem(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem item);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/AdicionarItensEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/AdicionarItensEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItensEmprestimoCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItensEmprestimoCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItensEmprestimoCLValidatio" +
            "nDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/AdicionarItensEmprestimoCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AdicionarItensEmprestimo(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> listaDocumento, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> listaAgrupador, System.Collections.ObjectModel.ObservableCollection<int> listaLegado, bool isEspecial);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/VincularLegadoItem", ReplyAction="http://tempuri.org/IEmprestimoService/VincularLegadoItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemCLBusinessDetai" +
            "lFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void VincularLegadoItem(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/VincularLegadoPasta", ReplyAction="http://tempuri.org/IEmprestimoService/VincularLegadoPastaResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoPastaCLBusinessDetail" +
            "Fault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoPastaCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoPastaCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoPastaCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void VincularLegadoPasta(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemLocalizarPelaEntrada", ReplyAction="http://tempuri.org/IEmprestimoService/VincularLegadoItemLocalizarPelaEntradaResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemLocalizarPelaEntradaC" +
            "LErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemLocalizarPelaEntra" +
            "daCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemLocalizarPelaEntra" +
            "daCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/VincularLegadoItemLocalizarPelaEntra" +
            "daCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void VincularLegadoItemLocalizarPelaEntrada(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoProtocoloLegado", ReplyAction="http://tempuri.org/IEmprestimoService/RecuperarUltimoProtocoloLegadoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoProtocoloLegadoCLErrorDe" +
            "tailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoProtocoloLegadoCLLeg" +
            "acyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoProtocoloLegadoCLBus" +
            "inessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarUltimoProtocoloLegadoCLVal" +
            "idationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO RecuperarUltimoProtocoloLegado(int codigoLegado);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DesvincularLegadoItem", ReplyAction="http://tempuri.org/IEmprestimoService/DesvincularLegadoItemResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularLegadoItemCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularLegadoItemCLErrorDeta" +
            "ilFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularLegadoItemCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularLegadoItemCLLegacyDe" +
            "tailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void DesvincularLegadoItem(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/ValidarEmprestimoEscaninho", ReplyAction="http://tempuri.org/IEmprestimoService/ValidarEmprestimoEscaninhoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/ValidarEmprestimoEscaninhoCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/ValidarEmprestimoEscaninhoCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/ValidarEmprestimoEscaninhoCLValida" +
            "tionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/ValidarEmprestimoEscaninhoCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void ValidarEmprestimoEscaninho(int codigoEmprestimo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DesvincularItemEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/DesvincularItemEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularItemEmprestimoCLVal" +
            "idationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularItemEmprestimoCLErro" +
            "rDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularItemEmprestimoCLLega" +
            "cyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DesvincularItemEmprestimoCLBusi" +
            "nessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void DesvincularItemEmprestimo(int co_Emprestimo_Item, decimal coUsuario);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/LocalizarPelaEntrada", ReplyAction="http://tempuri.org/IEmprestimoService/LocalizarPelaEntradaResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/LocalizarPelaEntradaCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/LocalizarPelaEntradaCLBusiness" +
            "DetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/LocalizarPelaEntradaCLValidatio" +
            "nDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/LocalizarPelaEntradaCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void LocalizarPelaEntrada(int co_Emprestimo_Item, decimal coUsuario);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RevalidarEnderecamento", ReplyAction="http://tempuri.org/IEmprestimoService/RevalidarEnderecamentoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RevalidarEnderecamentoCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RevalidarEnderecamentoCLBusines" +
            "sDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RevalidarEnderecamentoCLLegacyD" +
            "etailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RevalidarEnderecamentoCLValida" +
            "tionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        bool RevalidarEnderecamento(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM item, decimal coUsuario);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosEstantesAtivas", ReplyAction="http://tempuri.org/IEmprestimoService/RecuperarNumerosEstantesAtivasResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosEstantesAtivasCLB" +
            "usinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosEstantesAtivasCLV" +
            "alidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosEstantesAtivasCLE" +
            "rrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosEstantesAtivasCLL" +
            "egacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<string> RecuperarNumerosEstantesAtivas();
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosModulosAtivos", ReplyAction="http://tempuri.org/IEmprestimoService/RecuperarNumerosModulosAtivosResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosModulosAtivosCLB" +
            "usinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosModulosAtivosCLE" +
            "rrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosModulosAtivosCLL" +
            "egacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosModulosAtivosCLV" +
            "alidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<string> RecuperarNumerosModulosAtivos(string nomeEstante);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosPrateleirasAtivas", ReplyAction="http://tempuri.org/IEmprestimoService/RecuperarNumerosPrateleirasAtivasResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosPrateleirasAtivasC" +
            "LBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosPrateleirasAtivasC" +
            "LValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosPrateleirasAtivasC" +
            "LErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/RecuperarNumerosPrateleirasAtivasC" +
            "LLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<string> RecuperarNumerosPrateleirasAtivas(string nomeEstante, string nomeModulo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/GetNumerosEstanteModuloPrateleiraAtivos", ReplyAction="http://tempuri.org/IEmprestimoService/GetNumerosEstanteModuloPrateleiraAtivosResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/GetNumerosEstanteModuloPrateleiraAti" +
            "vosCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/GetNumerosEstanteModuloPrateleiraAti" +
            "vosCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/GetNumerosEstanteModuloPrateleiraAti" +
            "vosCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/GetNumerosEstanteModuloPrateleiraAti" +
            "vosCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Armazenamento> GetNumerosEstanteModuloPrateleiraAtivos();
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/SaveDescricaoLocalizacao", ReplyAction="http://tempuri.org/IEmprestimoService/SaveDescricaoLocalizacaoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/SaveDescricaoLocalizacaoCLB" +
            "usinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/SaveDescricaoLocalizacaoCLV" +
            "alidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/SaveDescricaoLocalizacaoCLErr" +
            "orDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/SaveDescricaoLocalizacaoCLLega" +
            "cyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveDescricaoLocalizacao(int co_Emprestimo_Item, decimal coUsuario, string dsLocalizacao);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/EmprestimoItemDisponivel", ReplyAction="http://tempuri.org/IEmprestimoService/EmprestimoItemDisponivelResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/EmprestimoItemDisponivelCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/EmprestimoItemDisponivelCLVa" +
            "lidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/EmprestimoItemDisponivelCLLega" +
            "cyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/EmprestimoItemDisponivelCLBusi" +
            "nessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_EMPRESTIMO EmprestimoItemDisponivel(long codItem, WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo tipoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/AlterarPrioridade", ReplyAction="http://tempuri.org/IEmprestimoService/AlterarPrioridadeResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/AlterarPrioridadeCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/AlterarPrioridadeCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/AlterarPrioridadeCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/AlterarPrioridadeCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        long AlterarPrioridade(WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO logEmprestimo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/CancelarEmprestimo", ReplyAction="http://tempuri.org/IEmprestimoService/CancelarEmprestimoResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/CancelarEmprestimoCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/CancelarEmprestimoCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/CancelarEmprestimoCLBusinessD" +
            "etailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/CancelarEmprestimoCLValidati" +
            "onDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void CancelarEmprestimo(int codigoEmprestimo, decimal coUsuario, string dsJustificativa, string dsCaminhoArquivo);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/DesativarSISDOC", ReplyAction="http://tempuri.org/IEmprestimoService/DesativarSISDOCResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/DesativarSISDOCCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/DesativarSISDOCCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/DesativarSISDOCCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/DesativarSISDOCCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [ServiceKnownType(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void DesativarSISDOC(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem);
        
        [OperationContract(Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoNovaUnidade", ReplyAction="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoNovaUnidadeResponse")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoNovaU" +
            "nidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoNovaU" +
            "nidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoNovaU" +
            "nidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [FaultContract(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmprestimoService/FilterEmprestimosEmAtendimentoNovaU" +
            "nidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimentoNovaUnidade_Result> FilterEmprestimosEmAtendimentoNovaUnidade();
    }
}
