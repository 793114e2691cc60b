namespace WelvoZo.Corporativo.ServiceClient.EmpresaService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EmpresaService.IEmpresaService")]
    public interface IEmpresaService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/SalvarEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/SalvarEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        short SalvarEmpresa(WelvoZo.Corporativo.POCO.TB_EMPRESA empresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/SalvarEmpresaWithHistory", ReplyAction="http://tempuri.org/IEmpresaService/SalvarEmpresaWithHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaWithHistoryCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaWithHistoryCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaWithHistoryCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/SalvarEmpresaWithHistoryCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        short SalvarEmpresaWithHistory(WelvoZo.Corporativo.POCO.TB_EMPRESA empresa, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/CapturarEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarEmpresaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarEmpresaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarEmpresaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarEmpresaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_EMPRESA CapturarEmpresa(short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FiltrarEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/FiltrarEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FiltrarEmpresaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FiltrarEmpresaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FiltrarEmpresaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FiltrarEmpresaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA> FiltrarEmpresa(string nome, string fantasia, string cnpj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/ListarEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA> ListarEmpresa();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarEndereco", ReplyAction="http://tempuri.org/IEmpresaService/CapturarEnderecoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarEnderecoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarEnderecoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarEnderecoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarEnderecoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_ENDERECO CapturarEndereco(string cep);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarEmpresaNomeFantasia", ReplyAction="http://tempuri.org/IEmpresaService/ListarEmpresaNomeFantasiaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaNomeFantasiaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaNomeFantasiaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaNomeFantasiaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarEmpresaNomeFantasiaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA> ListarEmpresaNomeFantasia();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarNomeEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/ListarNomeEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarNomeEmpresaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarNomeEmpresaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarNomeEmpresaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarNomeEmpresaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA> ListarNomeEmpresa(string nome);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/SalvarUnidade", ReplyAction="http://tempuri.org/IEmpresaService/SalvarUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void SalvarUnidade(WelvoZo.Corporativo.POCO.TB_UNIDADE unidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/SalvarUnidadeWithHistory", ReplyAction="http://tempuri.org/IEmpresaService/SalvarUnidadeWithHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeWithHistoryCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeWithHistoryCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeWithHistoryCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/SalvarUnidadeWithHistoryCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void SalvarUnidadeWithHistory(WelvoZo.Corporativo.POCO.TB_UNIDADE unidade, decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarUnidade", ReplyAction="http://tempuri.org/IEmpresaService/CapturarUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_UNIDADE CapturarUnidade(short cod);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarUnidadeAgencia", ReplyAction="http://tempuri.org/IEmpresaService/CapturarUnidadeAgenciaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeAgenciaCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeAgenciaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeAgenciaCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeAgenciaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_UNIDADE CapturarUnidadeAgencia(string agencia, short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarCodigoUnidadeAG", ReplyAction="http://tempuri.org/IEmpresaService/CapturarCodigoUnidadeAGResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarCodigoUnidadeAGCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarCodigoUnidadeAGCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarCodigoUnidadeAGCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarCodigoUnidadeAGCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        short CapturarCodigoUnidadeAG(string agencia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FiltrarUnidade", ReplyAction="http://tempuri.org/IEmpresaService/FiltrarUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FiltrarUnidadeCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FiltrarUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FiltrarUnidadeCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FiltrarUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> FiltrarUnidade(out int qtdeTotal, short empresa, System.Nullable<byte> tipo, string nome, string nuAgencia, System.Nullable<short> coUnidadePai, System.Nullable<bool> isUnidadePai, int qtdeporPg, int indice, bool excel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarAgencias", ReplyAction="http://tempuri.org/IEmpresaService/ListarAgenciasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarAgenciasCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarAgenciasCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarAgenciasCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarAgenciasCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.Generic.Dictionary<short, string> ListarAgencias(short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarUnidade", ReplyAction="http://tempuri.org/IEmpresaService/ListarUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.UnidadeHierarquia> ListarUnidade(short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarUnidadePorEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/ListarUnidadePorEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadePorEmpresaCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadePorEmpresaCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadePorEmpresaCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarUnidadePorEmpresaCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> ListarUnidadePorEmpresa(short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarUfs", ReplyAction="http://tempuri.org/IEmpresaService/ListarUfsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarUfsCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarUfsCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarUfsCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarUfsCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_UFS> ListarUfs();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/SalvarContato", ReplyAction="http://tempuri.org/IEmpresaService/SalvarContatoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/SalvarContatoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/SalvarContatoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/SalvarContatoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/SalvarContatoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        int SalvarContato(WelvoZo.Corporativo.POCO.TB_CONTATOS contato);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarContato", ReplyAction="http://tempuri.org/IEmpresaService/CapturarContatoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarContatoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarContatoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarContatoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarContatoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_CONTATOS CapturarContato(int cod);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FiltrarContato", ReplyAction="http://tempuri.org/IEmpresaService/FiltrarContatoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_CONTATOS> FiltrarContato(System.Nullable<short> coEmpresa, System.Nullable<short> coUnidade, string nomeContato);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FiltrarContatoPaginacao", ReplyAction="http://tempuri.org/IEmpresaService/FiltrarContatoPaginacaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoPaginacaoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoPaginacaoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoPaginacaoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoPaginacaoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_CONTATOS> FiltrarContatoPaginacao(out int qtdeTotal, System.Nullable<short> coEmpresa, System.Nullable<short> coUnidade, string nomeContato, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FiltrarContatoSituacaoPaginado", ReplyAction="http://tempuri.org/IEmpresaService/FiltrarContatoSituacaoPaginadoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoSituacaoPaginadoCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoSituacaoPaginadoCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoSituacaoPaginadoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FiltrarContatoSituacaoPaginadoCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_CONTATOS> FiltrarContatoSituacaoPaginado(out int qtdeTotal, System.Nullable<short> coEmpresa, System.Nullable<short> coUnidade, string nomeContato, System.Nullable<bool> situacao, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FiltrarCidades", ReplyAction="http://tempuri.org/IEmpresaService/FiltrarCidadesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FiltrarCidadesCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FiltrarCidadesCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FiltrarCidadesCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FiltrarCidadesCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE> FiltrarCidades(string UF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/ListarTipoUnidade", ReplyAction="http://tempuri.org/IEmpresaService/ListarTipoUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/ListarTipoUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/ListarTipoUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/ListarTipoUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/ListarTipoUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE> ListarTipoUnidade();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/GetNomesUnidades", ReplyAction="http://tempuri.org/IEmpresaService/GetNomesUnidadesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.Generic.Dictionary<short, string> GetNomesUnidades(short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesEAgencias", ReplyAction="http://tempuri.org/IEmpresaService/GetNomesUnidadesEAgenciasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesEAgenciasCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesEAgenciasCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesEAgenciasCLBusinessDetailF" +
            "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/GetNomesUnidadesEAgenciasCLLegacyDetailF" +
            "ault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.Generic.Dictionary<short, string> GetNomesUnidadesEAgencias(short coEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarUnidades", ReplyAction="http://tempuri.org/IEmpresaService/CapturarUnidadesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadesCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadesCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadesCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadesCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> CapturarUnidades(System.Collections.ObjectModel.ObservableCollection<short> unidades);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FilterUnit", ReplyAction="http://tempuri.org/IEmpresaService/FilterUnitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> FilterUnit(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginaControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FilterAgency", ReplyAction="http://tempuri.org/IEmpresaService/FilterAgencyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FilterAgencyCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FilterAgencyCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FilterAgencyCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FilterAgencyCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA> FilterAgency(WelvoZo.Corporativo.POCO.Pesquisa.UnidadeAgencia filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginaControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/LoadUnit", ReplyAction="http://tempuri.org/IEmpresaService/LoadUnitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/LoadUnitCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/LoadUnitCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/LoadUnitCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/LoadUnitCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_UNIDADE LoadUnit(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/LoadAgency", ReplyAction="http://tempuri.org/IEmpresaService/LoadAgencyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/LoadAgencyCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/LoadAgencyCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/LoadAgencyCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/LoadAgencyCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA LoadAgency(WelvoZo.Corporativo.POCO.Pesquisa.UnidadeAgencia filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/FilterUnitNotPaged", ReplyAction="http://tempuri.org/IEmpresaService/FilterUnitNotPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitNotPagedCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitNotPagedCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitNotPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/FilterUnitNotPagedCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> FilterUnitNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Unidade unidade, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCodigoCaixa", ReplyAction="http://tempuri.org/IEmpresaService/CapturarUnidadeCodigoCaixaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCodigoCaixaCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCodigoCaixaCLBusinessDetailF" +
            "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCodigoCaixaCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/CapturarUnidadeCodigoCaixaCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_UNIDADE CapturarUnidadeCodigoCaixa(short cod);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEmpresaService/GetEnderecoforEmpresa", ReplyAction="http://tempuri.org/IEmpresaService/GetEnderecoforEmpresaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IEmpresaService/GetEnderecoforEmpresaCLBusinessDetailFau" +
            "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IEmpresaService/GetEnderecoforEmpresaCLValidationDetailF" +
            "ault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IEmpresaService/GetEnderecoforEmpresaCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IEmpresaService/GetEnderecoforEmpresaCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.Retorno.EnderecoColetaResponse GetEnderecoforEmpresa(short coSeqEmpresa);
    }
}
