namespace WelvoZo.Corporativo.ServiceClient.FilaService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "FilaService.IFilaService")]
    public interface IFilaService
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/AbrirFilaCarga", ReplyAction = "http://tempuri.org/IFilaService/AbrirFilaCargaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/AbrirFilaCargaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/AbrirFilaCargaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/AbrirFilaCargaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/AbrirFilaCargaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO AbrirFilaCarga(short numMalotes);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/FecharFilaCarga", ReplyAction = "http://tempuri.org/IFilaService/FecharFilaCargaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/FecharFilaCargaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/FecharFilaCargaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/FecharFilaCargaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/FecharFilaCargaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void FecharFilaCarga();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/ExisteMaloteNaFila", ReplyAction = "http://tempuri.org/IFilaService/ExisteMaloteNaFilaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/ExisteMaloteNaFilaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/ExisteMaloteNaFilaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/ExisteMaloteNaFilaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/ExisteMaloteNaFilaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool ExisteMaloteNaFila(short coUnidade);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/AdicionarMalote", ReplyAction = "http://tempuri.org/IFilaService/AdicionarMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/AdicionarMaloteCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/AdicionarMaloteCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/AdicionarMaloteCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/AdicionarMaloteCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void AdicionarMalote(short codUnidade, int coMalote);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/PesquisarFila", ReplyAction = "http://tempuri.org/IFilaService/PesquisarFilaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/PesquisarFilaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/PesquisarFilaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/PesquisarFilaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/PesquisarFilaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO> PesquisarFila(string situacao, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/GetFilaAberta", ReplyAction = "http://tempuri.org/IFilaService/GetFilaAbertaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/GetFilaAbertaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/GetFilaAbertaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/GetFilaAbertaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/GetFilaAbertaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO GetFilaAberta(string situacao);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/GetFilaPorCodigo", ReplyAction = "http://tempuri.org/IFilaService/GetFilaPorCodigoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/GetFilaPorCodigoCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/GetFilaPorCodigoCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/GetFilaPorCodigoCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/GetFilaPorCodigoCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO GetFilaPorCodigo(int codFila);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/AtualizarQtdMaxima", ReplyAction = "http://tempuri.org/IFilaService/AtualizarQtdMaximaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/AtualizarQtdMaximaCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/AtualizarQtdMaximaCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/AtualizarQtdMaximaCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/AtualizarQtdMaximaCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void AtualizarQtdMaxima(int codFila, int quantidadeMaxima);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFilaService/CapturarFilas", ReplyAction = "http://tempuri.org/IFilaService/CapturarFilasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action = "http://tempuri.org/IFilaService/CapturarFilasCLErrorDetailFault", Name = "CLErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action = "http://tempuri.org/IFilaService/CapturarFilasCLBusinessDetailFault", Name = "CLBusinessDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action = "http://tempuri.org/IFilaService/CapturarFilasCLLegacyDetailFault", Name = "CLLegacyDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action = "http://tempuri.org/IFilaService/CapturarFilasCLValidationDetailFault", Name = "CLValidationDetail", Namespace = "http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO> CapturarFilas(out int qtdeTotal, System.Nullable<int> numFila, char situacaoFila, string localizacaoFila, System.Nullable<System.DateTime> dataAbertura, int qtdePorPg, int indice);
    }
}
