namespace WelvoZo.Corporativo.ServiceClient.EmprestimoService {
    using System.ServiceModel;
    using System.Collections.ObjectModel;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.EmprestimoService.IEmprestimoService))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class EmprestimoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.EmprestimoService.IEmprestimoService>, WelvoZo.Corporativo.ServiceClient.EmprestimoService.IEmprestimoService {
        
        public EmprestimoServiceClient() {
        }
        
        public EmprestimoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EmprestimoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EmprestimoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EmprestimoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.POCO.TB_EMPRESTIMO LoadById(long idEntity) {
            return base.Channel.LoadById(idEntity);
        }
        
        public WelvoZo.Corporativo.POCO.TB_EMPRESTIMO Load(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Load(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Emprestimo filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterNotPaged(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM FilterLastLoanItemNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterLastLoanItemNotPaged(filterEntity, includes);
        }
        
        public long SaveLoan(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO entity) {
            return base.Channel.SaveLoan(entity);
        }
        
        public void SaveItemEvent(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM entity) {
            base.Channel.SaveItemEvent(entity);
        }
        
        public void SaveItemEventMobileAndRemoveGroup(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, System.Nullable<int> coGrupoPai, string nuGrupoFilho) {
            base.Channel.SaveItemEventMobileAndRemoveGroup(eventoItem, coGrupoPai, nuGrupoFilho);
        }
        
        public void LiberarEscaninho(int codigoEmprestimo, decimal coUsuario) {
            base.Channel.LiberarEscaninho(codigoEmprestimo, coUsuario);
        }
        
        public void FinalizarEmprestimo(int codigoEmprestimo, decimal coUsuario) {
            base.Channel.FinalizarEmprestimo(codigoEmprestimo, coUsuario);
        }
        
        public void FinalizarEmprestimoComInconsistencia(int codigoEmprestimo, decimal coUsuario, byte codigoInconsistencia, string descInconsistencia) {
            base.Channel.FinalizarEmprestimoComInconsistencia(codigoEmprestimo, coUsuario, codigoInconsistencia, descInconsistencia);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRIORIDADE> ListarPrioridadeEmprestimo() {
            return base.Channel.ListarPrioridadeEmprestimo();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO> ListarStatusEmprestimo() {
            return base.Channel.ListarStatusEmprestimo();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.ConsultaDocumentoEmprestimo_Result> FilterDocLoan(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, short coNomeFantasia, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.FilterDocLoan(usuario, filterEntity, coNomeFantasia, ref paginacaoControl);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimento_Result> FilterEmprestimosEmAtendimento(decimal coUsuario, string observacao, ref string erroResult) {
            return base.Channel.FilterEmprestimosEmAtendimento(coUsuario, observacao, ref erroResult);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalharEmprestimoItem_Result> FilterDetalharEmprestimoItem(int co_Emprestimo_Item, int co_Emprestimo) {
            return base.Channel.FilterDetalharEmprestimoItem(co_Emprestimo_Item, co_Emprestimo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalharItem_Result> FilterDetalharItemNaoEmprestado(System.Nullable<long> coDocumento, System.Nullable<int> coGrupo) {
            return base.Channel.FilterDetalharItemNaoEmprestado(coDocumento, coGrupo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.EscaninhosOcupados_Result> ListarEscaninhos() {
            return base.Channel.ListarEscaninhos();
        }
        
        public bool DisponibilidadeDocumento(long codigoDocumento) {
            return base.Channel.DisponibilidadeDocumento(codigoDocumento);
        }
        
        public bool DisponibilidadeCaixa(long codCaixa) {
            return base.Channel.DisponibilidadeCaixa(codCaixa);
        }
        
        public bool DisponibilidadeLegado(long codigoLegado) {
            return base.Channel.DisponibilidadeLegado(codigoLegado);
        }
        
        public bool DisponibilidadeItem(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem emprestimoItem) {
            return base.Channel.DisponibilidadeItem(emprestimoItem);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.DetalheDocumentoSISDOC_Result> DetalheDocumentoSISDOC(System.Nullable<int> coDocumento) {
            return base.Channel.DetalheDocumentoSISDOC(coDocumento);
        }
        
        public WelvoZo.Corporativo.POCO.AdicionarDiasUteis_Result AdicionarDiasUteis(System.Nullable<System.DateTime> dATA, System.Nullable<int> dIAS_UTEIS, System.Nullable<bool> cONSIDERAR_FERIADOS) {
            return base.Channel.AdicionarDiasUteis(dATA, dIAS_UTEIS, cONSIDERAR_FERIADOS);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO> ListarInconsistencias() {
            return base.Channel.ListarInconsistencias();
        }
        
        public void ArmazenarItem(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, string nuGrupoFilho, int coGrupoPai) {
            base.Channel.ArmazenarItem(eventoItem, nuGrupoFilho, coGrupoPai);
        }
        
        public void ArmazenarCaixa(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR agrupador_agrupador) {
            base.Channel.ArmazenarCaixa(eventoItem, agrupador_agrupador);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM> RecuperarItensDevolucao(decimal coUsuario) {
            return base.Channel.RecuperarItensDevolucao(coUsuario);
        }
        
        public System.Collections.Generic.Dictionary<string, int> RecuperarUltimoEventoeItemEmprestimo(WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo tipoItem, long coItem) {
            return base.Channel.RecuperarUltimoEventoeItemEmprestimo(tipoItem, coItem);
        }
        
        public void AdicionarItemEmDevolucao(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem) {
            base.Channel.AdicionarItemEmDevolucao(eventoItem);
        }
        
        public void AdicionarItemAoEscaninho(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo tipoItem) {
            base.Channel.AdicionarItemAoEscaninho(eventoItem, tipoItem);
        }
        
        public void DesreservarItem(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, bool isReenvio) {
            base.Channel.DesreservarItem(eventoItem, isReenvio);
        }
        
        public void VincularCaixaItem(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM eventoItem, string nuGrupoFilho, int coGrupoPai, int codigoEmprestimo) {
            base.Channel.VincularCaixaItem(eventoItem, nuGrupoFilho, coGrupoPai, codigoEmprestimo);
        }
        
        public bool VerificaEmprestimoItem(WelvoZo.Corporativo.POCO.Pesquisa.EmprestimoItem item) {
            return base.Channel.VerificaEmprestimoItem(item);
        }
        
        public void AdicionarItensEmprestimo(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> listaDocumento, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> listaAgrupador, System.Collections.ObjectModel.ObservableCollection<int> listaLegado, bool isEspecial) {
            base.Channel.AdicionarItensEmprestimo(emprestimoItem, listaDocumento, listaAgrupador, listaLegado, isEspecial);
        }
        
        public void VincularLegadoItem(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem) {
            base.Channel.VincularLegadoItem(emprestimoItem);
        }
        
        public void VincularLegadoPasta(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem) {
            base.Channel.VincularLegadoPasta(emprestimoItem);
        }
        
        public void VincularLegadoItemLocalizarPelaEntrada(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem) {
            base.Channel.VincularLegadoItemLocalizarPelaEntrada(emprestimoItem);
        }
        
        public WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO RecuperarUltimoProtocoloLegado(int codigoLegado) {
            return base.Channel.RecuperarUltimoProtocoloLegado(codigoLegado);
        }
        
        public void DesvincularLegadoItem(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem) {
            base.Channel.DesvincularLegadoItem(emprestimoItem);
        }
        
        public void ValidarEmprestimoEscaninho(int codigoEmprestimo) {
            base.Channel.ValidarEmprestimoEscaninho(codigoEmprestimo);
        }
        
        public void DesvincularItemEmprestimo(int co_Emprestimo_Item, decimal coUsuario) {
            base.Channel.DesvincularItemEmprestimo(co_Emprestimo_Item, coUsuario);
        }
        
        public void LocalizarPelaEntrada(int co_Emprestimo_Item, decimal coUsuario) {
            base.Channel.LocalizarPelaEntrada(co_Emprestimo_Item, coUsuario);
        }
        
        public bool RevalidarEnderecamento(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM item, decimal coUsuario) {
            return base.Channel.RevalidarEnderecamento(item, coUsuario);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> RecuperarNumerosEstantesAtivas() {
            return base.Channel.RecuperarNumerosEstantesAtivas();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> RecuperarNumerosModulosAtivos(string nomeEstante) {
            return base.Channel.RecuperarNumerosModulosAtivos(nomeEstante);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> RecuperarNumerosPrateleirasAtivas(string nomeEstante, string nomeModulo) {
            return base.Channel.RecuperarNumerosPrateleirasAtivas(nomeEstante, nomeModulo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Armazenamento> GetNumerosEstanteModuloPrateleiraAtivos() {
            return base.Channel.GetNumerosEstanteModuloPrateleiraAtivos();
        }
        
        public void SaveDescricaoLocalizacao(int co_Emprestimo_Item, decimal coUsuario, string dsLocalizacao) {
            base.Channel.SaveDescricaoLocalizacao(co_Emprestimo_Item, coUsuario, dsLocalizacao);
        }
        
        public WelvoZo.Corporativo.POCO.TB_EMPRESTIMO EmprestimoItemDisponivel(long codItem, WelvoZo.Corporativo.POCO.Enums.TipoItemEmprestimo tipoItem) {
            return base.Channel.EmprestimoItemDisponivel(codItem, tipoItem);
        }
        
        public long AlterarPrioridade(WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO logEmprestimo) {
            return base.Channel.AlterarPrioridade(logEmprestimo);
        }
        
        public void CancelarEmprestimo(int codigoEmprestimo, decimal coUsuario, string dsJustificativa, string dsCaminhoArquivo) {
            base.Channel.CancelarEmprestimo(codigoEmprestimo, coUsuario, dsJustificativa, dsCaminhoArquivo);
        }
        
        public void DesativarSISDOC(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM emprestimoItem) {
            base.Channel.DesativarSISDOC(emprestimoItem);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RecuperarEmprestimosEmAtendimentoNovaUnidade_Result> FilterEmprestimosEmAtendimentoNovaUnidade() {
            return base.Channel.FilterEmprestimosEmAtendimentoNovaUnidade();
        }
    }
}
