/*
 * Backs the product editor (Views.ProdutoView.CadastroView): the product itself (Current), the
 * document types linked to it as a tree (shown by the Controls TipoDocumentoView that the view
 * hosts and reloads through ProdutoSelecionadoCMD), the metadata and data groups of one linked
 * type (the chwMetas modal), and the import of the HCP document types into the product.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using ProdutoVO = WelvoZo.Corporativo.Infrastructure.VO.Produto;

namespace WelvoZo.Corporativo.Module.Configuracao.ViewModels.ProdutoViewModel
{
    /// <summary>
    /// Non-shared export: each product tab has its own product, modal state and import rows, and
    /// its own Guid for the tree's selection event.
    /// </summary>
    [Export(typeof(CadastroViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CadastroViewModel : CLViewModelBase, ITabDefinition
    {
        #region Atributos

        private readonly IProdutoService _produtoService;
        private readonly IBarramentoDocumentoService _barramentoDocumentoService;
        private readonly IEventAggregator _eventAggregator;

        private TB_PRODUTO _current;
        private TA_TIPO_PRODUTO _tipoProduto;
        private object _produtoHcpVinculado;
        private TB_UNIDADE _unidade;
        private RL_PRODUTO_TIPODOCUMENTO _tipoDocAnexo;
        /// <summary>
        /// The modal's lists for the linked type in TipoDocAnexo. ExibirMetadas replaces them, and
        /// CancelarLoadMetas clears them.
        /// </summary>
        private ObservableCollection<RL_PRODUTO_TIPODOC_METADATA> _listaMetadatasVinculadas = new ObservableCollection<RL_PRODUTO_TIPODOC_METADATA>();
        private ObservableCollection<RL_PTD_GRUPO_DADOS> _listaGrupoDadosVinculados = new ObservableCollection<RL_PTD_GRUPO_DADOS>();
        private ObservableCollection<ProdutoVO> _produtos = new ObservableCollection<ProdutoVO>();
        private bool _hasTipoDocImport;

        #endregion

        #region Construtor

        [ImportingConstructor]
        public CadastroViewModel(IProdutoService produtoService,
            [Import("BarramentoDocumentoServiceClient", typeof(IBarramentoDocumentoService))] IBarramentoDocumentoService barramentoDocumentoService,
            IEventAggregator eventAggregator)
        {
            _produtoService = produtoService;
            _barramentoDocumentoService = barramentoDocumentoService;
            _eventAggregator = eventAggregator;

            // A new product starts active and with code 0. Salvar treats code 0 as new, and
            // linking and importing are refused while the code is 0.
            Current = new TB_PRODUTO() { ST_ATIVO = true };
            TiposProduto = _produtoService.ListProductTypes();
            // Loaded once per tab, sorted by description. The list also grows when
            // VincularTipoDocumento creates a type, so later imports find that type by
            // description.
            ListaTipoDocsFull = new ObservableCollection<TB_TIPO_DOCUMENTO>(_produtoService.FiltrarTiposDocumentos().OrderBy(t => t.DS_TIPO_DOCUMENTO));
            ListaMetadatas = new ObservableCollection<TA_TIPO_METADATA>(_produtoService.FiltrarMetadata(null, null, null).OrderBy(m => m.DS_DESCRICAO));
            ListaGrupoDados = new ObservableCollection<TB_GRUPO_DADOS>(_produtoService.FilterDataGroups(new GrupoDados()).OrderBy(g => g.DS_GRUPO_DADOS));

            SalvarCmd = new DelegateCommand(Salvar);
            AddAnexoCmd = new DelegateCommand<object>(AdicionarAnexo);
            AdicionarMetadadoCmd = new DelegateCommand<object>(AdicionarMetadado);
            AdicionarGrupoDadosCmd = new DelegateCommand<object>(AdicionarGrupoDados);
            ExibirMetadasCmd = new DelegateCommand<object>(ExibirMetadas);
            CancelarLoadMetasCMD = new DelegateCommand<object>(CancelarLoadMetas);
            AbrirModalCmd = new DelegateCommand(AbrirModal);
            VisualizarTipoDocFilhoCmd = new DelegateCommand<object>(VisualizarTipoDocFilho);
            ImportarProdutoCmd = new DelegateCommand(ImportarProduto);

            // The hosted tree publishes the chosen linked type with this screen's Guid (the view
            // hands its Guid to the tree); the view then opens the metadata modal for it.
            _eventAggregator.GetEvent<ProdutoTipoDocumentoSelectedEvent>()
                .Subscribe(OnTipoDocumentoSelecionado, ThreadOption.UIThread, true, p => p.GUID == Guid);
        }

        #endregion

        #region Propriedades

        public TB_PRODUTO Current
        {
            get { return _current; }
            set { _current = value; RaisePropertyChanged(() => Current); }
        }

        public ObservableCollection<TA_TIPO_PRODUTO> TiposProduto { get; private set; }

        public TA_TIPO_PRODUTO TipoProduto
        {
            get { return _tipoProduto; }
            set { _tipoProduto = value; RaisePropertyChanged(() => TipoProduto); }
        }

        /// <summary>
        /// The HCP product chosen in comboProdutoHcp; the screen only clears it.
        /// </summary>
        public object ProdutoHcpVinculado
        {
            get { return _produtoHcpVinculado; }
            set { _produtoHcpVinculado = value; RaisePropertyChanged(() => ProdutoHcpVinculado); }
        }

        /// <summary>
        /// The product's unit, read by the view from its unit picker before saving.
        /// </summary>
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set { _unidade = value; RaisePropertyChanged(() => Unidade); }
        }

        public ObservableCollection<TB_TIPO_DOCUMENTO> ListaTipoDocsFull { get; private set; }
        public ObservableCollection<TA_TIPO_METADATA> ListaMetadatas { get; private set; }
        public ObservableCollection<TB_GRUPO_DADOS> ListaGrupoDados { get; private set; }

        /// <summary>
        /// The linked document type whose metadata is being edited in the modal.
        /// </summary>
        public RL_PRODUTO_TIPODOCUMENTO TipoDocAnexo
        {
            get { return _tipoDocAnexo; }
            set { _tipoDocAnexo = value; RaisePropertyChanged(() => TipoDocAnexo); }
        }

        public ObservableCollection<RL_PRODUTO_TIPODOC_METADATA> ListaMetadatasVinculadas
        {
            get { return _listaMetadatasVinculadas; }
            set { _listaMetadatasVinculadas = value; RaisePropertyChanged(() => ListaMetadatasVinculadas); }
        }

        public ObservableCollection<RL_PTD_GRUPO_DADOS> ListaGrupoDadosVinculados
        {
            get { return _listaGrupoDadosVinculados; }
            set { _listaGrupoDadosVinculados = value; RaisePropertyChanged(() => ListaGrupoDadosVinculados); }
        }

        /// <summary>
        /// Rows of the import modal: HCP types (Level 1) followed, when expanded, by their
        /// subtypes (Level 2).
        /// </summary>
        public ObservableCollection<ProdutoVO> Produtos
        {
            get { return _produtos; }
            set { _produtos = value; RaisePropertyChanged(() => Produtos); }
        }

        /// <summary>
        /// The import row the view last selected; VisualizarTipoDocFilho expands or collapses it.
        /// </summary>
        public ProdutoVO ProdutoSelecionado { get; set; }

        /// <summary>
        /// True only when AbrirModal built at least one row, and set to false when the HCP service
        /// fails.
        /// </summary>
        public bool HasTipoDocImport
        {
            get { return _hasTipoDocImport; }
            set { _hasTipoDocImport = value; RaisePropertyChanged(() => HasTipoDocImport); }
        }

        #endregion

        #region Commands

        public ICommand SalvarCmd { get; set; }
        public ICommand AddAnexoCmd { get; set; }
        public ICommand AdicionarMetadadoCmd { get; set; }
        public ICommand AdicionarGrupoDadosCmd { get; set; }
        public ICommand ExibirMetadasCmd { get; set; }
        public ICommand CancelarLoadMetasCMD { get; set; }
        public ICommand AbrirModalCmd { get; set; }
        public ICommand VisualizarTipoDocFilhoCmd { get; set; }
        public ICommand ImportarProdutoCmd { get; set; }

        /// <summary>
        /// Set by the view: reloads the linked-types tree for a ProdutoTipoDocumentoEventArgs.
        /// </summary>
        public ICommand ProdutoSelecionadoCMD { get; set; }

        /// <summary>
        /// Set by the view: opens the metadata modal for a RlProdutoTipoDocEventArgs.
        /// </summary>
        public ICommand TipoDocSelecionadoCMD { get; set; }

        #endregion

        #region Produto

        private void Salvar()
        {
            if (string.IsNullOrWhiteSpace(Current.NO_PRODUTO) || TipoProduto == null)
            {
                Mensagem("Informe o nome e o tipo do produto!", TipoInformacao.AVISO);
                return;
            }

            // Taken before the save because the save replaces the code, and the success message
            // needs to know which case it was.
            bool novo = Current.CO_SEQ_PRODUTO == 0;
            Current.CO_TIPO_PRODUTO = TipoProduto.CO_SEQ_TIPO_PRODUTO;
            // Without a chosen unit, the product keeps whatever CO_UNIDADE it already had.
            if (Unidade != null)
                Current.CO_UNIDADE = Unidade.CO_SEQ_UNIDADE;
            if (novo)
                Current.DT_CRIACAO = DateTime.Now;
            // An active product has no deactivation date. An inactive one keeps the date it
            // already had, or gets the current time if it had none, so saving an inactive product
            // again does not move its date.
            Current.DT_DESATIVACAO = Current.ST_ATIVO ? (DateTime?)null : (Current.DT_DESATIVACAO ?? DateTime.Now);

            try
            {
                // The service returns the product's code; a new product needs it before types can
                // be linked.
                Current.CO_SEQ_PRODUTO = _produtoService.SalvarProduto(Current);
            }
            catch (Exception ex)
            {
                Mensagem(ex.Message, TipoInformacao.ERRO);
                return;
            }

            // Only properties inside Current changed and the setter was not called, so the change
            // is raised by hand for the bindings.
            RaisePropertyChanged(() => Current);
            Mensagem(string.Format("Produto {0} com sucesso!", novo ? "cadastrado" : "alterado"), TipoInformacao.SUCESSO);
        }

        /// <summary>
        /// Links a document type to the product. The payload is the view's two slots: [0] the
        /// parent link (null for top level), [1] the dragged item, either a document type from the
        /// left grid or a link of the tree that moves under the parent. With no payload (the
        /// metadata modal closed with Yes) the metadata and data groups of TipoDocAnexo are saved.
        /// </summary>
        private void AdicionarAnexo(object parametro)
        {
            if (parametro == null)
            {
                SalvarMetadatas();
                return;
            }

            // Any other payload shape is ignored.
            var slots = parametro as object[];
            if (slots == null || slots.Length < 2)
                return;

            if (Current.CO_SEQ_PRODUTO == 0)
            {
                Mensagem("Salve o produto antes de vincular tipos de documento.", TipoInformacao.AVISO);
                return;
            }

            var pai = slots[0] as RL_PRODUTO_TIPODOCUMENTO;
            RL_PRODUTO_TIPODOCUMENTO vinculo;

            var tipoDocumento = slots[1] as TB_TIPO_DOCUMENTO;
            if (tipoDocumento != null)
            {
                // A type dragged from the left grid becomes a new link with no code of its own;
                // the service assigns one.
                vinculo = new RL_PRODUTO_TIPODOCUMENTO()
                {
                    CO_PRODUTO = Current.CO_SEQ_PRODUTO,
                    CO_TIPO_DOCUMENTO = tipoDocumento.CO_SEQ_TIPO_DOCUMENTO
                };
            }
            else
            {
                vinculo = slots[1] as RL_PRODUTO_TIPODOCUMENTO;
                // A link cannot become its own child.
                if (vinculo == null || (pai != null && pai.CO_SEQ_PRODUTO_TIPODOC == vinculo.CO_SEQ_PRODUTO_TIPODOC))
                    return;
            }

            // A null parent makes the link a root. Dropping an existing link at top level
            // therefore detaches it from its former parent.
            vinculo.CO_PRODUTO_TIPODOC_PAI = pai == null ? (int?)null : pai.CO_SEQ_PRODUTO_TIPODOC;

            try
            {
                // Saved at once. On an error only the message is shown, and the tree is not
                // reloaded here.
                _produtoService.SaveDocTypeInProduct(vinculo);
            }
            catch (Exception ex)
            {
                Mensagem(ex.Message, TipoInformacao.ERRO);
            }
        }

        #endregion

        #region Metadados

        /// <summary>
        /// Hands the chosen link to the view's command, which opens the modal. Nothing happens
        /// while the view has not set that command.
        /// </summary>
        private void OnTipoDocumentoSelecionado(ProdutoTipoDocumentoEventArgs e)
        {
            if (e.ProdutoTipoDocumento != null && TipoDocSelecionadoCMD != null)
                TipoDocSelecionadoCMD.Execute(new RlProdutoTipoDocEventArgs() { RlTipoDoc = e.ProdutoTipoDocumento });
        }

        /// <summary>
        /// Loads the metadata and data groups of one linked document type for the modal.
        /// </summary>
        private void ExibirMetadas(object parametro)
        {
            var vinculo = parametro as RL_PRODUTO_TIPODOCUMENTO;
            if (vinculo == null)
                return;

            TipoDocAnexo = vinculo;
            var filtro = new ProdutoTipoDocumento() { Codigo = vinculo.CO_SEQ_PRODUTO_TIPODOC };

            var metadatas = _produtoService.BuscarProdutoTipoDocMetadata(filtro, new ObservableCollection<string>() { "TA_TIPO_METADATA" });
            // A row is marked principal when its metadata code equals the link's
            // CO_METADATA_PRINCIPAL. For example, with principal 7 the row for metadata 7 is
            // checked. A link with no principal leaves every row unchecked.
            foreach (var item in metadatas)
                item.Principal = vinculo.CO_METADATA_PRINCIPAL.HasValue && item.CO_METADATA == vinculo.CO_METADATA_PRINCIPAL.Value;
            ListaMetadatasVinculadas = new ObservableCollection<RL_PRODUTO_TIPODOC_METADATA>(metadatas);

            // Filtered by the same link code, with TB_GRUPO_DADOS included so the grid can show
            // group names.
            ListaGrupoDadosVinculados = new ObservableCollection<RL_PTD_GRUPO_DADOS>(
                _produtoService.FilterPTDGroupData(new PTDGrupoDados() { ProdutoTipoDocumento = filtro }, new ObservableCollection<string>() { "TB_GRUPO_DADOS" }));
        }

        private void AdicionarMetadado(object parametro)
        {
            var metadata = parametro as TA_TIPO_METADATA;
            // Needs an open link, and ignores a metadata already in the list. A new row starts
            // contracted and not mandatory, and stays local until SalvarMetadatas runs.
            if (metadata == null || TipoDocAnexo == null || ListaMetadatasVinculadas.Any(m => m.CO_METADATA == metadata.CO_SEQ_METADATA))
                return;

            ListaMetadatasVinculadas.Add(new RL_PRODUTO_TIPODOC_METADATA()
            {
                CO_PRODUTO_TIPODOC = TipoDocAnexo.CO_SEQ_PRODUTO_TIPODOC,
                CO_METADATA = metadata.CO_SEQ_METADATA,
                TA_TIPO_METADATA = metadata,
                ST_CONTRATADO = true,
                ST_OBRIGATORIO = false
            });
        }

        private void AdicionarGrupoDados(object parametro)
        {
            var grupo = parametro as TB_GRUPO_DADOS;
            // Same rules as for metadata: an open link is needed and a group already in the list
            // is ignored. The date and user are stamped when the row is added, not when it is
            // saved.
            if (grupo == null || TipoDocAnexo == null || ListaGrupoDadosVinculados.Any(g => g.CO_GRUPO_DADOS == grupo.CO_SEQ_GRUPO_DADOS))
                return;

            ListaGrupoDadosVinculados.Add(new RL_PTD_GRUPO_DADOS()
            {
                CO_PRODUTO_TIPODOC = TipoDocAnexo.CO_SEQ_PRODUTO_TIPODOC,
                CO_GRUPO_DADOS = grupo.CO_SEQ_GRUPO_DADOS,
                DS_PTD_GRUPO_DADOS = grupo.DS_GRUPO_DADOS,
                TB_GRUPO_DADOS = grupo,
                ST_CONTRATADO = true,
                DT_CADASTRO = DateTime.Now,
                CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario
            });
        }

        /// <summary>
        /// Saves the modal: the principal metadata goes on the link, then the metadata and data
        /// groups are saved for it.
        /// </summary>
        private void SalvarMetadatas()
        {
            if (TipoDocAnexo == null)
                return;

            // If several rows are marked, the first in list order wins.
            var principal = ListaMetadatasVinculadas.FirstOrDefault(m => m.Principal);
            try
            {
                // The link is saved again only when the principal changed. For example, no
                // principal before and metadata 7 now means the link is saved with 7; if 7 stays
                // 7, the link is not saved again.
                if ((principal == null ? (short?)null : principal.CO_METADATA) != TipoDocAnexo.CO_METADATA_PRINCIPAL)
                {
                    TipoDocAnexo.CO_METADATA_PRINCIPAL = principal == null ? (short?)null : principal.CO_METADATA;
                    _produtoService.SaveDocTypeInProduct(TipoDocAnexo);
                }
                // Both lists are sent whole on every save. A failure here comes after any link
                // save above, and that link save stays done.
                _produtoService.SaveMetadatainDocType(ListaMetadatasVinculadas);
                _produtoService.SavePTDGroupData(ListaGrupoDadosVinculados);
            }
            catch (Exception ex)
            {
                Mensagem(ex.Message, TipoInformacao.ERRO);
                return;
            }
            Mensagem("Metadados salvos com sucesso!", TipoInformacao.SUCESSO);
        }

        /// <summary>
        /// With TipoDocAnexo null, adding metadata or data groups and saving the modal all do
        /// nothing until another link is opened.
        /// </summary>
        private void CancelarLoadMetas(object parametro)
        {
            ListaMetadatasVinculadas = new ObservableCollection<RL_PRODUTO_TIPODOC_METADATA>();
            ListaGrupoDadosVinculados = new ObservableCollection<RL_PTD_GRUPO_DADOS>();
            TipoDocAnexo = null;
        }

        #endregion

        #region Importação

        /// <summary>
        /// Builds the import rows from the HCP document types: one row per HCP type with its
        /// subtypes as children.
        /// </summary>
        private void AbrirModal()
        {
            ObservableCollection<TipoDocumentoHCPResponse> tiposHcp;
            try
            {
                // On a service failure, Produtos keeps the rows from the last successful opening.
                tiposHcp = _barramentoDocumentoService.GetListaTipoDocumentoHcp();
            }
            catch (Exception ex)
            {
                Mensagem(ex.Message, TipoInformacao.ERRO);
                HasTipoDocImport = false;
                return;
            }

            var linhas = new ObservableCollection<ProdutoVO>();
            // A null answer counts as empty. Answer rows are grouped by HCP type code, and the
            // type's description is taken from the group's first row. Rows with an empty subtype
            // add no child. For example, three rows of code 5 with subtypes "A", "B" and "" give
            // one row with children A and B.
            foreach (var tipo in (tiposHcp ?? new ObservableCollection<TipoDocumentoHCPResponse>()).GroupBy(t => t.CodigoTipoDocumentoHCP))
            {
                var pai = new ProdutoVO() { Descricao = tipo.First().DescricaoTipoDocumentoHCP, Level = 1 };
                foreach (var sub in tipo.Where(t => !string.IsNullOrEmpty(t.DescricaoSubTipoDocumentoHCP)))
                    pai.Filhos.Add(new ProdutoVO() { Descricao = sub.DescricaoSubTipoDocumentoHCP, Level = 2 });
                linhas.Add(pai);
            }

            // Only Level 1 rows are listed at first, sorted by description; children join the list
            // only when their row is expanded.
            Produtos = new ObservableCollection<ProdutoVO>(linhas.OrderBy(p => p.Descricao));
            HasTipoDocImport = Produtos.Count > 0;
            if (!HasTipoDocImport)
                Mensagem("Nenhum tipo de documento encontrado para importação.", TipoInformacao.AVISO);
        }

        /// <summary>
        /// true shows the children of ProdutoSelecionado under it; false hides them (and their
        /// own children) and unchecks them.
        /// </summary>
        private void VisualizarTipoDocFilho(object parametro)
        {
            if (ProdutoSelecionado == null)
                return;

            // Any parameter that is not a bool counts as false, so it collapses the row.
            bool exibir = parametro is bool && (bool)parametro;
            int indice = Produtos.IndexOf(ProdutoSelecionado);
            if (indice < 0)
                return;

            if (exibir)
            {
                // Reversing the children and inserting each at the same index keeps their order
                // directly under the parent: with children A and B, B goes in first and then A
                // goes in front of it. Children already listed are skipped.
                foreach (var filho in ProdutoSelecionado.Filhos.Where(f => !Produtos.Contains(f)).Reverse())
                    Produtos.Insert(indice + 1, filho);
            }
            else
            {
                RemoverFilhos(ProdutoSelecionado);
            }
        }

        /// <summary>
        /// Goes depth first, so grandchildren leave the list before their parents. ImportarProduto
        /// reads children from Filhos rather than from the visible rows, so unchecking here is what
        /// keeps a hidden child out of the import.
        /// </summary>
        private void RemoverFilhos(ProdutoVO produto)
        {
            foreach (var filho in produto.Filhos)
            {
                RemoverFilhos(filho);
                filho.Checked = false;
                filho.IsExpanded = false;
                Produtos.Remove(filho);
            }
        }

        /// <summary>
        /// Links every checked row to the product, creating the document type when none has that
        /// description; a checked subtype goes under its type's link.
        /// </summary>
        private void ImportarProduto()
        {
            if (Current.CO_SEQ_PRODUTO == 0)
            {
                Mensagem("Salve o produto antes de importar tipos de documento.", TipoInformacao.AVISO);
                return;
            }

            try
            {
                // Only Level 1 rows are walked, from a copy of the list; their children come from
                // Filhos whether or not they are shown.
                foreach (var pai in Produtos.Where(p => p.Level == 1).ToList())
                {
                    int? coPai = null;
                    // When the parent row is unchecked, coPai stays null and its checked subtypes
                    // are linked at top level.
                    if (pai.Checked)
                        coPai = VincularTipoDocumento(pai.Descricao, null);

                    foreach (var filho in pai.Filhos.Where(f => f.Checked))
                        VincularTipoDocumento(filho.Descricao, coPai);
                }
            }
            catch (Exception ex)
            {
                // The first failure ends the import. Types created and links saved before it
                // remain.
                Mensagem(ex.Message, TipoInformacao.ERRO);
                return;
            }

            Mensagem("Tipos de documento importados com sucesso!", TipoInformacao.SUCESSO);
        }

        /// <summary>
        /// Types are matched by description ignoring case, so "contrato" finds "CONTRATO". An
        /// unknown description creates the type and adds it to ListaTipoDocsFull, so a later row
        /// with the same text reuses it. The method returns the code of the new link, which becomes
        /// the parent code for its subtypes.
        /// </summary>
        private int VincularTipoDocumento(string descricao, int? coPai)
        {
            var tipo = ListaTipoDocsFull.FirstOrDefault(t => string.Equals(t.DS_TIPO_DOCUMENTO, descricao, StringComparison.OrdinalIgnoreCase));
            if (tipo == null)
            {
                tipo = new TB_TIPO_DOCUMENTO() { DS_TIPO_DOCUMENTO = descricao, ST_ATIVO = true };
                tipo.CO_SEQ_TIPO_DOCUMENTO = _produtoService.SalvarTipoDocumento(tipo);
                ListaTipoDocsFull.Add(tipo);
            }

            return _produtoService.SaveDocTypeInProduct(new RL_PRODUTO_TIPODOCUMENTO()
            {
                CO_PRODUTO = Current.CO_SEQ_PRODUTO,
                CO_TIPO_DOCUMENTO = tipo.CO_SEQ_TIPO_DOCUMENTO,
                CO_PRODUTO_TIPODOC_PAI = coPai
            });
        }

        #endregion

        /// <summary>
        /// All messages on this screen go out through this method, with a single OK button.
        /// </summary>
        private void Mensagem(string texto, TipoInformacao tipo)
        {
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, TipoBotao.OK, tipo));
        }

        #region ITabDefinition

        /// <summary>
        /// Receives the product code from ProdutoView's Editar; loads the product and its tree.
        /// </summary>
        public void DefineTab(object parameter)
        {
            short codigo;
            // The code must parse as a positive short, so "40000", 0 and non-numeric text are
            // ignored and the tab stays on a new product.
            if (parameter == null || !short.TryParse(parameter.ToString(), out codigo) || codigo <= 0)
                return;

            var produto = _produtoService.CapturarProduto(codigo);
            if (produto == null)
                return;

            Current = produto;
            // The type is matched against the list loaded in the constructor. When none matches,
            // TipoProduto is null, and Salvar then asks for the type.
            TipoProduto = TiposProduto.FirstOrDefault(t => t.CO_SEQ_TIPO_PRODUTO == produto.CO_TIPO_PRODUTO);
            Unidade = produto.TB_UNIDADE;

            // The tree is reloaded through the view's command, and only if the view has set it.
            if (ProdutoSelecionadoCMD != null)
                ProdutoSelecionadoCMD.Execute(new ProdutoTipoDocumentoEventArgs() { Produto = produto });
        }

        /// <summary>
        /// Does nothing; the product arrives only through the other overload.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }
}
