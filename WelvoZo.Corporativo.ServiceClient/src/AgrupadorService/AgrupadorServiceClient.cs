namespace WelvoZo.Corporativo.ServiceClient.AgrupadorService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.AgrupadorService.IAgrupadorService))]
    public partial class AgrupadorServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.AgrupadorService.IAgrupadorService>, WelvoZo.Corporativo.ServiceClient.AgrupadorService.IAgrupadorService {
        
        public AgrupadorServiceClient() {
        }
        
        public AgrupadorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AgrupadorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AgrupadorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AgrupadorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR Save(WelvoZo.Corporativo.POCO.TB_AGRUPADOR entity) {
            return base.Channel.Save(entity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO> ListGroupTypes(System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ListGroupTypes(includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR SaveAgrupadorGrupoGrupo(WelvoZo.Corporativo.POCO.TB_AGRUPADOR entityAgrupador, WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR entityGrupoGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.SaveAgrupadorGrupoGrupo(entityAgrupador, entityGrupoGrupo, usuario);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR LoadById(long idEntity) {
            return base.Channel.LoadById(idEntity);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR Load(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Load(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterNotPaged(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS LoadTGGrupoDados(WelvoZo.Corporativo.POCO.Pesquisa.TGGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadTGGrupoDados(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> FilterTGGrupoDados(WelvoZo.Corporativo.POCO.Pesquisa.TGGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterTGGrupoDados(filterEntity, includes);
        }
        
        public void RemoveDocument(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO entity) {
            base.Channel.RemoveDocument(entity);
        }
        
        public void RemoveDocuments(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> entities) {
            base.Channel.RemoveDocuments(entities);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO> ListarTipoGrupo() {
            return base.Channel.ListarTipoGrupo();
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR CapturarAgrupador(string nuAgrupador) {
            return base.Channel.CapturarAgrupador(nuAgrupador);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR CapturarSoAgruador(string nuAgrupador) {
            return base.Channel.CapturarSoAgruador(nuAgrupador);
        }
        
        public void RecepcionarPacote(int coPacote, short coProduto) {
            base.Channel.RecepcionarPacote(coPacote, coProduto);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR> ListarPacote(out int qtdeTotal, string nuAgrupador, System.Nullable<long> nuLacre, byte tipoGrupo, System.Nullable<bool> stProcessado, System.Nullable<short> coProduto, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, int qtdePorPg, int indice) {
            return base.Channel.ListarPacote(out qtdeTotal, nuAgrupador, nuLacre, tipoGrupo, stProcessado, coProduto, dtInicial, dtFinal, qtdePorPg, indice);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR GerarAgrupador(System.Nullable<short> coProduto, byte coTipoGrupo, short coUnidade) {
            return base.Channel.GerarAgrupador(coProduto, coTipoGrupo, coUnidade);
        }
        
        public WelvoZo.Corporativo.POCO.TB_AGRUPADOR GerarAgrupadorComUsuario(System.Nullable<short> coProduto, byte coTipoGrupo, short coUnidade, decimal coUsuarioCadastro) {
            return base.Channel.GerarAgrupadorComUsuario(coProduto, coTipoGrupo, coUnidade, coUsuarioCadastro);
        }
        
        public int QtdeAgrupadoresAbertos() {
            return base.Channel.QtdeAgrupadoresAbertos();
        }
        
        public int AdicionarDocGrupoUnidadesValidas(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.AdicionarDocGrupoUnidadesValidas(rlDocGrupo, usuario);
        }
        
        public int AdicionarDocGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo) {
            return base.Channel.AdicionarDocGrupo(rlDocGrupo);
        }
        
        public int RemoverDocGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo) {
            return base.Channel.RemoverDocGrupo(rlDocGrupo);
        }
        
        public bool RemoverDocGrupoLista(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> rlDocGrupo) {
            return base.Channel.RemoverDocGrupoLista(rlDocGrupo);
        }
        
        public int RemoverDocMicrofilme(int coMicrofilme, int coPacote, long coDocumento) {
            return base.Channel.RemoverDocMicrofilme(coMicrofilme, coPacote, coDocumento);
        }
        
        public int RemoverGrupo(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo) {
            return base.Channel.RemoverGrupo(rlGrupoGrupo);
        }
        
        public bool RemoverGrupoLista(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR> rlGrupoGrupoList) {
            return base.Channel.RemoverGrupoLista(rlGrupoGrupoList);
        }
        
        public int AdicionarGrupoGrupo(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.AdicionarGrupoGrupo(rlGrupoGrupo, usuario);
        }
        
        public int AdicionarGrupoGrupoSemUsuario(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo) {
            return base.Channel.AdicionarGrupoGrupoSemUsuario(rlGrupoGrupo);
        }
        
        public int AdicionarGrupoGrupoAndMetadataPrincipal(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.AdicionarGrupoGrupoAndMetadataPrincipal(rlGrupoGrupo, usuario);
        }
        
        public int EditarMetadataPrincipal(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR rlGrupoGrupo) {
            return base.Channel.EditarMetadataPrincipal(rlGrupoGrupo);
        }
        
        public int AtualizarAgrupador(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupador) {
            return base.Channel.AtualizarAgrupador(agrupador);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> ListarRlsDocs(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador entityFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl pgControl) {
            return base.Channel.ListarRlsDocs(entityFilter, ref pgControl);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR> ListarRlsGrupo(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador entityFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl pgControl) {
            return base.Channel.ListarRlsGrupo(entityFilter, ref pgControl);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO> FilterDocGrupo(WelvoZo.Corporativo.POCO.Pesquisa.AgrupadorDocumento entityFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl pag, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterDocGrupo(entityFilter, ref pag, includes);
        }
        
        public WelvoZo.Corporativo.POCO.Retorno.Hierarquia LoadDocumentGroupHierarchy(long CoDocumento, bool inverse) {
            return base.Channel.LoadDocumentGroupHierarchy(CoDocumento, inverse);
        }
        
        public WelvoZo.Corporativo.POCO.Retorno.Hierarquia LoadAgrupadorGroupHierarchy(long CoAgrupador, bool inverse) {
            return base.Channel.LoadAgrupadorGroupHierarchy(CoAgrupador, inverse);
        }

        public WelvoZo.Corporativo.POCO.Retorno.Hierarquia LoadAgrupadorGroupHierarchyPaginado(long CoAgrupador, bool inverse, ref WelvoZo.Util.Paginacao.PaginacaoControl pag)
        {
            return base.Channel.LoadAgrupadorGroupHierarchyPaginado(CoAgrupador, inverse, ref pag);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> LoadFilhosAgrupadorGroupHierarchyPaginado(long CoAgrupador, bool inverse, ref WelvoZo.Util.Paginacao.PaginacaoControl pag)
        {
            return base.Channel.LoadFilhosAgrupadorGroupHierarchyPaginado(CoAgrupador, inverse, ref pag);
        }

        public void SaveMeta(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA entity) {
            base.Channel.SaveMeta(entity);
        }
        
        public void SaveMetas(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA> entities) {
            base.Channel.SaveMetas(entities);
        }
        
        public WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA LoadMeta(WelvoZo.Corporativo.POCO.Pesquisa.AgrupadorMetadata filterEntity) {
            return base.Channel.LoadMeta(filterEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA> FilterMetas(WelvoZo.Corporativo.POCO.Pesquisa.AgrupadorMetadata filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterMetas(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO> FilterGroupTypes(WelvoZo.Corporativo.POCO.Pesquisa.TipoGrupos filterEntity) {
            return base.Channel.FilterGroupTypes(filterEntity);
        }
        
        public int TransferGroups(WelvoZo.Corporativo.POCO.TB_AGRUPADOR agrupadorDestino, System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR> agrupadores, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.TransferGroups(agrupadorDestino, agrupadores, usuario);
        }
        
        public bool HasAgrupadorPaiAtivo(string numeroFormatado) {
            return base.Channel.HasAgrupadorPaiAtivo(numeroFormatado);
        }
        
        public System.Collections.Generic.Dictionary<string, int> GetTGGrupoDadosAndMetadata(string numeroFormatado) {
            return base.Channel.GetTGGrupoDadosAndMetadata(numeroFormatado);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA> GetMetasAgrupadorPai(int coGrupo) {
            return base.Channel.GetMetasAgrupadorPai(coGrupo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<short> GetIdsMetasReadOnlyMicrofilme() {
            return base.Channel.GetIdsMetasReadOnlyMicrofilme();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<short> GetIdsMetasReadOnlyGaveta() {
            return base.Channel.GetIdsMetasReadOnlyGaveta();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<short> GetIdsMetasReadOnlyFileira() {
            return base.Channel.GetIdsMetasReadOnlyFileira();
        }
        
        public System.Nullable<int> GetGrupoDocumentosInPacote(long numeroDocumento) {
            return base.Channel.GetGrupoDocumentosInPacote(numeroDocumento);
        }
        
        public string GetGrupoDocumentosInPacotePasta(long numeroDocumento) {
            return base.Channel.GetGrupoDocumentosInPacotePasta(numeroDocumento);
        }
        
        public void RemoveAndAddNewDocGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO docGrupo) {
            base.Channel.RemoveAndAddNewDocGrupo(docGrupo);
        }
        
        public void RemoveAndAddNewGrupoGrupo(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR agrupador_agrupador, bool isCaixa) {
            base.Channel.RemoveAndAddNewGrupoGrupo(agrupador_agrupador, isCaixa);
        }
        
        public void VincularDocumentosMicrofilme(int coGrupo, decimal coUsuario) {
            base.Channel.VincularDocumentosMicrofilme(coGrupo, coUsuario);
        }
        
        public void DuplicarMicrofilme(int coGrupo) {
            base.Channel.DuplicarMicrofilme(coGrupo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DIMENSAO> RecuperarDimensoesCaixa(int coTipoGrupo) {
            return base.Channel.RecuperarDimensoesCaixa(coTipoGrupo);
        }
        
        public void AtualizarMicrofilmeCopia(int coGrupo) {
            base.Channel.AtualizarMicrofilmeCopia(coGrupo);
        }

        public int RemoveBatchGroups(int idAgrupadorPai, System.Collections.ObjectModel.ObservableCollection<int> idAgrupadoresFilhos, decimal idUsuario)
        {
            return base.Channel.RemoveBatchGroups(idAgrupadorPai, idAgrupadoresFilhos, idUsuario);
        }

        public int AddBatchGroups(int idAgrupadorPai, System.Collections.ObjectModel.ObservableCollection<int> idAgrupadoresFilhos, decimal idUsuario)
        {
            return base.Channel.AddBatchGroups(idAgrupadorPai, idAgrupadoresFilhos, idUsuario);
        }
    }
}
