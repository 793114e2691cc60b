namespace WelvoZo.Corporativo.ServiceClient.TramitacaoService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.TramitacaoService.ITramitacaoService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class TramitacaoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.TramitacaoService.ITramitacaoService>, WelvoZo.Corporativo.ServiceClient.TramitacaoService.ITramitacaoService {
        
        public TramitacaoServiceClient() {
        }
        
        public TramitacaoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TramitacaoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TramitacaoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TramitacaoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.POCO.TB_TRAMITE LoadById(long idTramite) {
            return base.Channel.LoadById(idTramite);
        }
        
        public WelvoZo.Corporativo.POCO.TB_TRAMITE Load(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Load(tramiteFilter, includes);
        }
        
        public void Save(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite) {
            base.Channel.Save(tramite);
        }
        
        public WelvoZo.Corporativo.POCO.TB_TRAMITE LoadLastByIdAndType(long codigo, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo) {
            return base.Channel.LoadLastByIdAndType(codigo, tipoGrupo);
        }
        
        public WelvoZo.Corporativo.POCO.TB_TRAMITE LoadLast(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadLast(tramiteFilter, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Filter(tramiteFilter, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterNotPaged(tramiteFilter, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterByGroupType(long codigo, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo) {
            return base.Channel.FilterByGroupType(codigo, tipoGrupo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendent(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPendent(tramiteFilter, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendentNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPendentNotPaged(tramiteFilter, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendentLacres(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPendentLacres(tramiteFilter, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> FilterPendentLacresNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Tramite tramiteFilter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPendentLacresNotPaged(tramiteFilter, includes);
        }
        
        public void SaveConversa(WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA conversa) {
            base.Channel.SaveConversa(conversa);
        }
        
        public decimal AceitarDivergir(long coTramite, short coUnidade, int coUsuario, string divergencia, bool isMalote, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS> itemsMalote) {
            return base.Channel.AceitarDivergir(coTramite, coUnidade, coUsuario, divergencia, isMalote, itemsMalote);
        }
        
        public void AceitarLista(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramiteAceite, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramiteDivergir, short coUnidade, decimal coUsuario, string divergencia) {
            base.Channel.AceitarLista(listaTramiteAceite, listaTramiteDivergir, coUnidade, coUsuario, divergencia);
        }
        
        public void InserirTramitePeso(WelvoZo.Corporativo.POCO.TA_TRAMITE_PESO tramitePeso) {
            base.Channel.InserirTramitePeso(tramitePeso);
        }
        
        public WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA SalvarResposta(long coTramite, bool isMalote, int coUsuario, string conversa, short coUnidadeUser) {
            return base.Channel.SalvarResposta(coTramite, isMalote, coUsuario, conversa, coUnidadeUser);
        }
        
        public WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA SalvarRespostaTipo(long coTramite, bool isMalote, int coUsuario, string conversa, byte tipoConversa, short coUnidadeUser) {
            return base.Channel.SalvarRespostaTipo(coTramite, isMalote, coUsuario, conversa, tipoConversa, coUnidadeUser);
        }
        
        public void AtualizarConversas(long coTramite, bool isMalote, short coUnidade) {
            base.Channel.AtualizarConversas(coTramite, isMalote, coUnidade);
        }
        
        public void Extraviar(long coTramite, bool isMalote, int coUsuario) {
            base.Channel.Extraviar(coTramite, isMalote, coUsuario);
        }
        
        public void ExtraviarLista(System.Collections.Generic.Dictionary<long, bool> dictCoTramiteIsMalote, int coUsuario) {
            base.Channel.ExtraviarLista(dictCoTramiteIsMalote, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarNew(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite) {
            return base.Channel.TramitarNew(tramite);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarLacreItemSolreviaVerificacaoEmprestimo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramitesMalotesLacre, short coUnidade, int coUsuario) {
            return base.Channel.TramitarLacreItemSolreviaVerificacaoEmprestimo(listaTramitesMalotesLacre, coUnidade, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarLacreBagItemVerificacaoEmprestimo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramitesMalotesLacre) {
            return base.Channel.TramitarLacreBagItemVerificacaoEmprestimo(listaTramitesMalotesLacre);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB CadastrarLacreSolrevia(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupador, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> listaTramitesMalotesLacre, short coUnidade, int coUsuario) {
            return base.Channel.CadastrarLacreSolrevia(agrupador, listaTramitesMalotesLacre, coUnidade, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB CadastrarLacreBag(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupador, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> listaTramitesMalotesLacre, short coUnidadeEntrada, int coUsuario) {
            return base.Channel.CadastrarLacreBag(agrupador, listaTramitesMalotesLacre, coUnidadeEntrada, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarLacreGealcItemVerificacaoEmprestimo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> listaTramitesMalotesLacre) {
            return base.Channel.TramitarLacreGealcItemVerificacaoEmprestimo(listaTramitesMalotesLacre);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarItemVerificacaoEmprestimo(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite) {
            return base.Channel.TramitarItemVerificacaoEmprestimo(tramite);
        }
        
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramitarItemRota(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite) {
            return base.Channel.TramitarItemRota(tramite);
        }
        
        public WelvoZo.Corporativo.POCO.Retorno.TramiteHierarquia LoadTramiteHierarchy(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE> tramites) {
            return base.Channel.LoadTramiteHierarchy(tramites);
        }
        
        public void VerificarPendenciaAceite() {
            base.Channel.VerificarPendenciaAceite();
        }
        
        public void EnviarEmailProvidenciaAceite() {
            base.Channel.EnviarEmailProvidenciaAceite();
        }
        
        public int TramitarItemEsteiraRFID(short unidadeOrigem, short unidadeDestino, decimal idUsuario, long codigoItem, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo) {
            return base.Channel.TramitarItemEsteiraRFID(unidadeOrigem, unidadeDestino, idUsuario, codigoItem, tipoGrupo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TempoMediaTramiteLacre_Result> GetTempoMediaTramiteLacres(System.Nullable<int> coSolrevia, System.Nullable<System.DateTime> dataInicio, System.Nullable<System.DateTime> dataFim, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.GetTempoMediaTramiteLacres(coSolrevia, dataInicio, dataFim, ref paginacaoControl);
        }
        
        public WelvoZo.Corporativo.POCO.TB_TRAMITE GetLastTramite(WelvoZo.Corporativo.POCO.Pesquisa.Unidade unidade) {
            return base.Channel.GetLastTramite(unidade);
        }
        
        public void AtualziarDtTramite(WelvoZo.Corporativo.POCO.TB_TRAMITE tramite, System.DateTime dtTramite) {
            base.Channel.AtualziarDtTramite(tramite, dtTramite);
        }
    }
}
