namespace WelvoZo.Corporativo.ServiceClient.ProdutoService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.ProdutoService.IProdutoService))]
    [System.ComponentModel.Composition.ExportAttribute("ProdutoClient", typeof(WelvoZo.Corporativo.ServiceClient.ProdutoService.IProdutoService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class ProdutoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.ProdutoService.IProdutoService>, WelvoZo.Corporativo.ServiceClient.ProdutoService.IProdutoService {
        
        public ProdutoServiceClient() {
        }
        
        public ProdutoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ProdutoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProdutoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProdutoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelvoZo.Corporativo.POCO.TB_PRODUTO LoadById(long idEntity) {
            return base.Channel.LoadById(idEntity);
        }
        
        public WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO LoadProductDocumentTypeById(int idEntity) {
            return base.Channel.LoadProductDocumentTypeById(idEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS> FilterPTDGroupData(WelvoZo.Corporativo.POCO.Pesquisa.PTDGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPTDGroupData(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS LoadPTDGroupData(WelvoZo.Corporativo.POCO.Pesquisa.PTDGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadPTDGroupData(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO LoadProductDocumentType(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadProductDocumentType(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA> BuscarProdutoTipoDocMetadata(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.BuscarProdutoTipoDocMetadata(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_EMPRESA> EmpresaUnidade(short unidade) {
            return base.Channel.EmpresaUnidade(unidade);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA> FilterProdutoTipoDocumentoMetadata(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumentoMetadata filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterProdutoTipoDocumentoMetadata(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO> FilterProdutoTipoDocumentoMetadataUsuario(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumentoMetadataUsuario filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterProdutoTipoDocumentoMetadataUsuario(filterEntity, includes);
        }
        
        public void SaveProdutoTipoDocumentoMetadataUsuario(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO> entities) {
            base.Channel.SaveProdutoTipoDocumentoMetadataUsuario(entities);
        }
        
        public void DeleteProdutoTipoDocumentoMetadataUsuario(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO> entities) {
            base.Channel.DeleteProdutoTipoDocumentoMetadataUsuario(entities);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO> FilterProductDocumentType(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterProductDocumentType(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_PRODUTO Load(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Load(filterEntity, includes);
        }
        
        public void SavePermission(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO permissaoProduto) {
            base.Channel.SavePermission(permissaoProduto);
        }
        
        public void SaveUnitPermissions(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> permissions) {
            base.Channel.SaveUnitPermissions(permissions);
        }
        
        public void DeletePermission(int codPermissaoProduto) {
            base.Channel.DeletePermission(codPermissaoProduto);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Filter(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterPaged(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPaged(filterEntity, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterNovo(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterNovo(filterEntity, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity) {
            return base.Channel.FilterWithAccess(filterEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccessByTipo(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity, WelvoZo.Corporativo.POCO.Enums.TipoConsultaPermissaoProduto tipoConsulta) {
            return base.Channel.FilterWithAccessByTipo(filterEntity, tipoConsulta);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE> FilterProductClient(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoCliente filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterProductClient(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccessByUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity) {
            return base.Channel.FilterWithAccessByUnidade(filterEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccessByTipoAndUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, WelvoZo.Corporativo.POCO.Enums.TipoConsultaPermissaoProduto tipoConsulta) {
            return base.Channel.FilterWithAccessByTipoAndUnidade(filterEntity, tipoConsulta);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithoutAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterWithoutAccess(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithoutAccessByUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterWithoutAccessByUnidade(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissionsPaged(WelvoZo.Corporativo.POCO.Pesquisa.PermissaoProduto permProdFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPermissionsPaged(permProdFilter, ref paginacaoControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissions(WelvoZo.Corporativo.POCO.Pesquisa.PermissaoProduto permProdFilter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterPermissions(permProdFilter, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissionsWithAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity) {
            return base.Channel.FilterPermissionsWithAccess(filterEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissionsWithAccessByUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity) {
            return base.Channel.FilterPermissionsWithAccessByUnidade(filterEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO> ListProductTypes() {
            return base.Channel.ListProductTypes();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> ListarProdutos() {
            return base.Channel.ListarProdutos();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FiltrarProdutosPaginacao(out int qtdeTotal, string nome, System.Nullable<bool> seAtivo, System.Nullable<short> coUnidade, System.Nullable<short> coEmpresa, WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO tipoDocumentos, int qtdePorPg, int indice) {
            return base.Channel.FiltrarProdutosPaginacao(out qtdeTotal, nome, seAtivo, coUnidade, coEmpresa, tipoDocumentos, qtdePorPg, indice);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FiltrarProdutos(string nome, System.Nullable<bool> seAtivo, System.Nullable<short> coUnidade, System.Nullable<short> coEmpresa, WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO tipoDocumentos) {
            return base.Channel.FiltrarProdutos(nome, seAtivo, coUnidade, coEmpresa, tipoDocumentos);
        }
        
        public short SalvarProduto(WelvoZo.Corporativo.POCO.TB_PRODUTO produto) {
            return base.Channel.SalvarProduto(produto);
        }
        
        public WelvoZo.Corporativo.POCO.TB_PRODUTO CapturarProduto(short coProduto) {
            return base.Channel.CapturarProduto(coProduto);
        }
        
        public WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO CapturarRlPRodutoTipoDoc(long coRlProdutoTipoDoc) {
            return base.Channel.CapturarRlPRodutoTipoDoc(coRlProdutoTipoDoc);
        }
        
        public int SaveDocTypeInProduct(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO rlToSave) {
            return base.Channel.SaveDocTypeInProduct(rlToSave);
        }
        
        public void SaveMetadatainDocType(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA> rlsToSave) {
            base.Channel.SaveMetadatainDocType(rlsToSave);
        }
        
        public void SavePTDGroupData(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS> rlPTD) {
            base.Channel.SavePTDGroupData(rlPTD);
        }
        
        public short SalvarTipoDocumento(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO tipoDoc) {
            return base.Channel.SalvarTipoDocumento(tipoDoc);
        }
        
        public WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO CapturarTipoDocumento(short cod) {
            return base.Channel.CapturarTipoDocumento(cod);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> FiltrarTiposDocumentos(string descricao, System.Nullable<byte> coCategoria, System.Nullable<bool> seGenerico, System.Nullable<bool> seAtivo) {
            return base.Channel.FiltrarTiposDocumentos(descricao, coCategoria, seGenerico, seAtivo);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> FiltrarTiposDocumentosPaginacao(out int qtdeTotal, string descricao, System.Nullable<byte> coCategoria, System.Nullable<bool> seGenerico, System.Nullable<bool> seAtivo, int qtdePorPg, int indice) {
            return base.Channel.FiltrarTiposDocumentosPaginacao(out qtdeTotal, descricao, coCategoria, seGenerico, seAtivo, qtdePorPg, indice);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> ListarTiposDocumentosEmprestimo(short coFantasia) {
            return base.Channel.ListarTiposDocumentosEmprestimo(coFantasia);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID> ListarRegras() {
            return base.Channel.ListarRegras();
        }
        
        public void SalvarRegra(WelvoZo.Corporativo.POCO.TA_REGRA_VALID regra) {
            base.Channel.SalvarRegra(regra);
        }
        
        public WelvoZo.Corporativo.POCO.TA_REGRA_VALID CapturarRegrar(short coRegra) {
            return base.Channel.CapturarRegrar(coRegra);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> FiltrarMetadataPaginacao(out int qtdeTotal, string descricao, System.Nullable<int> tamanho, string campoTbPessoa, int qtdePorPg, int indice) {
            return base.Channel.FiltrarMetadataPaginacao(out qtdeTotal, descricao, tamanho, campoTbPessoa, qtdePorPg, indice);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> FiltrarMetadata(string descricao, System.Nullable<int> tamanho, string campoTbPessoa) {
            return base.Channel.FiltrarMetadata(descricao, tamanho, campoTbPessoa);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> FilterMetadataTypePaged(WelvoZo.Corporativo.POCO.Pesquisa.Metadata tipoMetadata, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.FilterMetadataTypePaged(tipoMetadata, ref paginacaoControl);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS> FilterDataGroupPaged(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados grupoDados, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.FilterDataGroupPaged(grupoDados, ref paginacaoControl);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS> FilterDataGroups(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados filterEntity) {
            return base.Channel.FilterDataGroups(filterEntity);
        }
        
        public WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS FilterDataGroup(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados filterEntity) {
            return base.Channel.FilterDataGroup(filterEntity);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> FilterDataGroupMetadata(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDadosMetadata filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterDataGroupMetadata(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> FilterDataGroupAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDadosAgrupador filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterDataGroupAgrupador(filterEntity, includes);
        }
        
        public void RemoveDataGroup(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> entity) {
            base.Channel.RemoveDataGroup(entity);
        }
        
        public void RemoveDataGroupAgrupador(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> entity) {
            base.Channel.RemoveDataGroupAgrupador(entity);
        }
        
        public void SalvarMetadata(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA tipoMetadata) {
            base.Channel.SalvarMetadata(tipoMetadata);
        }
        
        public WelvoZo.Corporativo.POCO.TA_TIPO_METADATA CapturarMetadata(short coMetadata) {
            return base.Channel.CapturarMetadata(coMetadata);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> CapturarMetas(System.Collections.ObjectModel.ObservableCollection<short> codigos) {
            return base.Channel.CapturarMetas(codigos);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> ListarMetadatasEmprestimoPorTipoDocumento(short coTipoDocumento) {
            return base.Channel.ListarMetadatasEmprestimoPorTipoDocumento(coTipoDocumento);
        }
        
        public WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS SaveDataGroup(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS grupoDados) {
            return base.Channel.SaveDataGroup(grupoDados);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> SaveDataGroupMetas(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> GrupoDadosMeta) {
            return base.Channel.SaveDataGroupMetas(GrupoDadosMeta);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> SaveDataGroupAgrupador(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> GrupoDadosAgrupador) {
            return base.Channel.SaveDataGroupAgrupador(GrupoDadosAgrupador);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CATEG_DOC> ListarCategoriasDocumento() {
            return base.Channel.ListarCategoriasDocumento();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO> FiltrarRlsProdTipoDoc(int coProduto) {
            return base.Channel.FiltrarRlsProdTipoDoc(coProduto);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> ListarProTipoDocMetadatas(int coProTipoDoc) {
            return base.Channel.ListarProTipoDocMetadatas(coProTipoDoc);
        }
        
        public bool UsuarioPossuiPermissaoProdutoTipoDocumento(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuarioFilter, WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento produtoTipoDocumentoFilter) {
            return base.Channel.UsuarioPossuiPermissaoProdutoTipoDocumento(usuarioFilter, produtoTipoDocumentoFilter);
        }
    }
}
