namespace WelvoZo.Corporativo.ServiceClient.MaloteService
{
    using System.Collections.ObjectModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IMalotesService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class MalotesServiceClient : System.ServiceModel.ClientBase<IMalotesService>, IMalotesService
    {
        
        public MalotesServiceClient()
        {
        }
        
        public MalotesServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public MalotesServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MalotesServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MalotesServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE> FilterInventory(WelvoZo.Corporativo.POCO.Pesquisa.Estoque filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.FilterInventory(filterEntity, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.FilterNotPaged(filterEntity, includes);
        }

        public WelvoZo.Corporativo.POCO.TB_MALOTES LoadById(long id)
        {
            return base.Channel.LoadById(id);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTES Load(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.Load(filterEntity, includes);
        }
        
        public void Save(WelvoZo.Corporativo.POCO.TB_MALOTES entity)
        {
            base.Channel.Save(entity);
        }
        
        public decimal GerarNumeroEvelope(System.Nullable<short> coUnidade)
        {
            return base.Channel.GerarNumeroEvelope(coUnidade);
        }
        
        public int InserirMalote(WelvoZo.Corporativo.POCO.TB_MALOTES malote)
        {
            return base.Channel.InserirMalote(malote);
        }
        
        public int SolicitarMalote(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE malote)
        {
            return base.Channel.SolicitarMalote(malote);
        }
        
        public WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE CapturarEstoqueUnidade(int codUnidade)
        {
            return base.Channel.CapturarEstoqueUnidade(codUnidade);
        }
        
        public int QtdeSolicitacoesUnidade(int codUnidade)
        {
            return base.Channel.QtdeSolicitacoesUnidade(codUnidade);
        }
        
        public int QtdeLotesNecessarios(short codUnidade)
        {
            return base.Channel.QtdeLotesNecessarios(codUnidade);
        }
        
        public int QtdeMalotesEstoqueCentral()
        {
            return base.Channel.QtdeMalotesEstoqueCentral();
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTES CapturarLote(System.Nullable<long> nuLote, System.Nullable<long> nuMalote, System.Nullable<byte> tpMalote)
        {
            return base.Channel.CapturarLote(nuLote, nuMalote, tpMalote);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMalote(long nuMalote, byte nuTipoMalote)
        {
            return base.Channel.CapturarMalote(nuMalote, nuTipoMalote);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMalotePorId(int coMalote)
        {
            return base.Channel.CapturarMalotePorId(coMalote);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMaloteEnvio(long nuMalote, byte tipoMalote)
        {
            return base.Channel.CapturarMaloteEnvio(nuMalote, tipoMalote);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> ListarMalotesDisponiveisUnidade(out int qtdeTotal, System.Nullable<int> nuLote, System.Nullable<long> numeroMalote, System.Nullable<short> codUnidade, int qtdePorPg, int indice)
        {
            return base.Channel.ListarMalotesDisponiveisUnidade(out qtdeTotal, nuLote, numeroMalote, codUnidade, qtdePorPg, indice);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMaloteComTramitacoes(long nuMalote, byte tipoMalote, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal)
        {
            return base.Channel.CapturarMaloteComTramitacoes(nuMalote, tipoMalote, dtInicial, dtFinal);
        }
        
        public int EnviarMalote(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO tb, WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE solicitacao, bool distribuicao)
        {
            return base.Channel.EnviarMalote(tb, solicitacao, distribuicao);
        }
        
        public int EnviarMaloteComTramite(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO tb, int coUsuarioEnvio, bool cadastrado)
        {
            return base.Channel.EnviarMaloteComTramite(tb, coUsuarioEnvio, cadastrado);
        }
        
        public void RedistribuirMalote(short unidadeAtual, short unidadeDestino, WelvoZo.Corporativo.POCO.TB_MALOTES malote, int codUsuario)
        {
            base.Channel.RedistribuirMalote(unidadeAtual, unidadeDestino, malote, codUsuario);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico> GetUnidadesEstoqueCritico()
        {
            return base.Channel.GetUnidadesEstoqueCritico();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE> ListaUnidadesEstoqueCritico(out int qtdeTotal, int qtdePorPg, int indice)
        {
            return base.Channel.ListaUnidadesEstoqueCritico(out qtdeTotal, qtdePorPg, indice);
        }
        
        public void AdicionarDocMalote(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento)
        {
            base.Channel.AdicionarDocMalote(documento);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE> GetListaSolicitacoes(int codUnidade)
        {
            return base.Channel.GetListaSolicitacoes(codUnidade);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE> ListaSolicitacoesMalotes(out int qtdeTotal, System.Nullable<int> codUnidade, string atendimento, System.Nullable<System.DateTime> dataInicial, System.Nullable<System.DateTime> dataFinal, int qtdeporPg, int indice)
        {
            return base.Channel.ListaSolicitacoesMalotes(out qtdeTotal, codUnidade, atendimento, dataInicial, dataFinal, qtdeporPg, indice);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> PesquisarMalotes(out int qtdeTotal, System.Nullable<int> nuLote, System.Nullable<long> nuMalote, System.Nullable<byte> tipoMalote, string stSituacao, System.Nullable<int> coUsuarioResponsavel, System.Nullable<short> coUnidade, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, System.Nullable<int> coFila, System.Nullable<bool> maloteVazio, int qtdeporPg, int indice)
        {
            return base.Channel.PesquisarMalotes(out qtdeTotal, nuLote, nuMalote, tipoMalote, stSituacao, coUsuarioResponsavel, coUnidade, dtInicial, dtFinal, coFila, maloteVazio, qtdeporPg, indice);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> PesquisarMalotesEmEstoque(short coUnidade, System.Nullable<long> nuMalote, System.Nullable<byte> tipoMalote, string situacao)
        {
            return base.Channel.PesquisarMalotesEmEstoque(coUnidade, nuMalote, tipoMalote, situacao);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO RecuperarEnvioMalote(int coMalote)
        {
            return base.Channel.RecuperarEnvioMalote(coMalote);
        }
        
        public DtoLotes GetLotePorMalote(long num)
        {
            return base.Channel.GetLotePorMalote(num);
        }
        
        public void AtualizarEstoqueCriticoUnidade(WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE unidadeEstoque)
        {
            base.Channel.AtualizarEstoqueCriticoUnidade(unidadeEstoque);
        }
        
        public void AtualizarAG(WelvoZo.Corporativo.POCO.TB_MALOTES malote, string coUnidade)
        {
            base.Channel.AtualizarAG(malote, coUnidade);
        }
        
        public void UpdateMaloteAGWithLog(WelvoZo.Corporativo.POCO.TB_MALOTES malote, string coUnidade, decimal coUsuario, string motivo, System.Nullable<byte> coMotivo)
        {
            base.Channel.UpdateMaloteAGWithLog(malote, coUnidade, coUsuario, motivo, coMotivo);
        }
        
        public void RecepcionarDocumentoNoMalote(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, int coFila)
        {
            base.Channel.RecepcionarDocumentoNoMalote(documento, coFila);
        }
        
        public void RecepcionarDocumentoComMalote(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, int coMalote)
        {
            base.Channel.RecepcionarDocumentoComMalote(documento, coMalote);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CORES> ListarCoresMalote()
        {
            return base.Channel.ListarCoresMalote();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO> CapturarMalotesFila(out int qtdeTotal, int codFila, System.Nullable<long> nuMalote, System.Nullable<byte> tpMalote, int qtdePorPg, int indice)
        {
            return base.Channel.CapturarMalotesFila(out qtdeTotal, codFila, nuMalote, tpMalote, qtdePorPg, indice);
        }
        
        public int GetQuantidadeMalotesFila(int codFila)
        {            
            return base.Channel.GetQuantidadeMalotesFila(codFila);
        }
        
        public void RemoverMaloteFila(int codMalote)
        {
            base.Channel.RemoverMaloteFila(codMalote);
        }
        
        public int AceitarMaloteItem(int coMalote, int coSeqItemMalote, bool coAceite, int coUsuario)
        {
            return base.Channel.AceitarMaloteItem(coMalote, coSeqItemMalote, coAceite, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO RecuperarMaloteFilaUnidade(int codFila, short codUnidade)
        {
            return base.Channel.RecuperarMaloteFilaUnidade(codFila, codUnidade);
        }
        
        public void AtualizarMalote(WelvoZo.Corporativo.POCO.TB_MALOTES malote)
        {
            base.Channel.AtualizarMalote(malote);
        }
        
        public void UpdateMaloteWithLog(WelvoZo.Corporativo.POCO.TB_MALOTES malote, decimal coUsuario, string motivo, System.Nullable<byte> coMotivo)
        {
            base.Channel.UpdateMaloteWithLog(malote, coUsuario, motivo, coMotivo);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR ValidarGrupoMalote(int codGrupo, short codUnidade)
        {
            return base.Channel.ValidarGrupoMalote(codGrupo, codUnidade);
        }
        
        public void RejeitarMalote(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE malote)
        {
            base.Channel.RejeitarMalote(malote);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> GetMalotesPorArquivo(int co_arquivo)
        {
            return base.Channel.GetMalotesPorArquivo(co_arquivo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result> ListarArquivoMalote(out int qtdeTotal, WelvoZo.Corporativo.POCO.Pesquisa.ArquivoMalote filtro, int qtdeporPg, int indice)
        {
            return base.Channel.ListarArquivoMalote(out qtdeTotal, filtro, qtdeporPg, indice);
        }
        
        public void SaveListEnvelopes(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> lstEnvelopes)
        {
            base.Channel.SaveListEnvelopes(lstEnvelopes);
        }
        
        public bool RegularizarSolicitacao(int coSeqSolicitacao)
        {
            return base.Channel.RegularizarSolicitacao(coSeqSolicitacao);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result> MalotesNaoEnviadosPorAgencias(System.Nullable<System.DateTime> dataInicial, System.Nullable<System.DateTime> dataFinal)
        {
            return base.Channel.MalotesNaoEnviadosPorAgencias(dataInicial, dataFinal);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE> ListarColetasEnvelope(WelvoZo.Corporativo.POCO.Enums.TipoUnidade tipoUnidade, int situacao, int co_unidade, System.Nullable<System.DateTime> dataInicial, System.Nullable<System.DateTime> dataFinal, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return base.Channel.ListarColetasEnvelope(tipoUnidade, situacao, co_unidade, dataInicial, dataFinal, ref paginacaoControl, includes);
        }
        
        public int SalvarColeta(WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE coleta)
        {
            return base.Channel.SalvarColeta(coleta);
        }
    }
}
