/*
 * Holds the document being registered and ties together the registration tabs. Those tabs are
 * reached through GetTabContent and leave their values in the properties below. Salvar checks
 * those values and copies them, with the non-empty metadata and the unsaved files, onto the
 * document. It stores the document through one of three service calls, then adds it to a package
 * and an envelope and loads any integration images under the returned code. CarregarDocumentosPai
 * searches parent candidates by a metadata value, and SelecionarDocumentoPai links the chosen one.
 * Limpar resets these values and the tabs it can reach for a new document.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Util;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.LoadService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.Module.Protocolo.Views.ImagensRejeitadas;
using WelvoZo.Util.Paginacao;
using TB_USUARIO = WelvoZo.Core.Security.POCO.TB_USUARIO;
using WindowState = Microsoft.Windows.Controls.WindowState;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Root of the document registration screen: its tabs (basic data, metadata, parent document,
    /// images, files, attachments, billing, history, routing, storage) share this document, and
    /// Salvar stores it with the values the tabs hand up here.
    /// </summary>
    [Export(typeof(DocNewViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DocNewViewModel : DocNewViewModelBase, ITabDefinition
    {
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Used for the parent search, the three save variants and the single save of an
        /// integration file.
        /// </summary>
        private readonly IDocumentoService _documentoService;
        /// <summary>
        /// Adds the saved document to the package chosen in the basic tab.
        /// </summary>
        private readonly IAgrupadorService _agrupadorService;
        /// <summary>
        /// Puts the saved document into the chosen envelope.
        /// </summary>
        private readonly IMalotesService _maloteService;
        /// <summary>
        /// Loads the integration images under the saved document's code.
        /// </summary>
        private readonly ILoadService _loadService;

        private bool _isBusy;
        private Visibility _btnLimparVisibility = Visibility.Visible;
        private WindowState _estadoDocumentosPai = WindowState.Closed;
        private bool _docPrincipalVinculado;
        private ObservableCollection<TB_DOCUMENTOS> _documentosPai = new ObservableCollection<TB_DOCUMENTOS>();
        private TB_DOCUMENTOS _documentoPaiSelecionado;

        public event EventHandler<DocumentSelecionadoArgs> DocumentoSalvo;

        #region Valores das abas

        public TB_AGRUPADOR AgrupadorDocumento { get; set; }
        public TB_UNIDADE UnidadeDestinoDocumento { get; set; }
        public TB_UNIDADE UnidadeDocumento { get; set; }
        public TB_UNIDADE UnidadeFaturamentoDocumento { get; set; }
        /// <summary>
        /// When either of these two flags is set, Validar blocks Salvar with its own message.
        /// </summary>
        public bool IsPacoteInvalido { get; set; }
        public bool IsFilaMaloteInvalido { get; set; }
        // As the basic tab's combo starts: index 0, "Original".
        public bool IsDocumentoOriginal { get; set; } = true;
        /// <summary>
        /// Copied to the document as it is, null included.
        /// </summary>
        public short? TipoAutenticacao { get; set; }
        /// <summary>
        /// A null value is saved as "F".
        /// </summary>
        public string TipoEntradaDocumento { get; set; }
        public TB_MALOTE_ENVIO MaloteEnvioDocumento { get; set; }
        /// <summary>
        /// Set by the view when it sits inside another screen.
        /// </summary>
        public bool IsModal { get; set; }
        /// <summary>
        /// Salvar takes the legacy-link path only when this has a value and IsLegadoIncluded is
        /// true.
        /// </summary>
        public int? CoItemEmprestimoLegado { get; set; }
        public bool IsLegadoIncluded { get; set; }
        public bool FromConferencia { get; set; }

        #endregion

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; RaisePropertyChanged(() => IsBusy); }
        }

        public Visibility BtnLimparVisibility
        {
            get { return _btnLimparVisibility; }
            set { _btnLimparVisibility = value; RaisePropertyChanged(() => BtnLimparVisibility); }
        }

        public bool DocPrincipalVinculado
        {
            get { return _docPrincipalVinculado; }
            set { _docPrincipalVinculado = value; RaisePropertyChanged(() => DocPrincipalVinculado); }
        }

        /// <summary>
        /// Candidates for the parent document, listed when more than one matches the key.
        /// </summary>
        public ObservableCollection<TB_DOCUMENTOS> DocumentosPai
        {
            get { return _documentosPai; }
            set { _documentosPai = value; RaisePropertyChanged(() => DocumentosPai); }
        }

        public TB_DOCUMENTOS DocumentoPaiSelecionado
        {
            get { return _documentoPaiSelecionado; }
            set { _documentoPaiSelecionado = value; RaisePropertyChanged(() => DocumentoPaiSelecionado); }
        }

        /// <summary>
        /// Opens the list of parent candidates (extDocumentosPai).
        /// </summary>
        public WindowState EstadoDocumentosPai
        {
            get { return _estadoDocumentosPai; }
            set { _estadoDocumentosPai = value; RaisePropertyChanged(() => EstadoDocumentosPai); }
        }

        /// <summary>
        /// Each tab view model getter returns null when that tab is absent, so every caller here
        /// checks for null first.
        /// </summary>
        public InfoBasicViewModel InfoBasicViewModel
        {
            get { var view = GetTabContent<InfoBasicView>(); return view == null ? null : view.ViewModel; }
        }

        public ImagensViewModel ImagensViewModel
        {
            get { var view = GetTabContent<ImagensView>(); return view == null ? null : view.ViewModel; }
        }

        public ArquivoViewModel ArquivoViewModel
        {
            get { var view = GetTabContent<ArquivoView>(); return view == null ? null : view.ViewModel; }
        }

        public MetasViewModel MetasViewModel
        {
            get { var view = GetTabContent<MetasView>(); return view == null ? null : view.ViewModel; }
        }

        public ICommand CarregarDocumentosPaiCmd { get; set; }
        public ICommand EditarDocumentoCmd { get; set; }
        public ICommand EnableTabDocumentoPrincipalCmd { get; set; }
        public ICommand RedirecionaCheckListCmd { get; set; }
        public ICommand SalvarCmd { get; set; }
        public ICommand SelecionarDocumentoPaiCmd { get; set; }

        [ImportingConstructor]
        public DocNewViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IDocumentoService documentoService,
            IAgrupadorService agrupadorService, IMalotesService maloteService, ILoadService loadService)
            : base(documentoService)
        {
            _eventAggregator = eventAggregator;
            _documentoService = documentoService;
            _agrupadorService = agrupadorService;
            _maloteService = maloteService;
            _loadService = loadService;

            CarregarDocumentosPaiCmd = new DelegateCommand<object>(CarregarDocumentosPai);
            EditarDocumentoCmd = new DelegateCommand<object>(EditarDocumento);
            EnableTabDocumentoPrincipalCmd = new DelegateCommand(EnableTabDocumentoPrincipal);
            RedirecionaCheckListCmd = new DelegateCommand(RedirecionaCheckList);
            SalvarCmd = new DelegateCommand(Salvar);
            SelecionarDocumentoPaiCmd = new DelegateCommand(SelecionarDocumentoPai);

            // A change of document type refreshes the parent type's main metadata.
            TipoDocumentoChanged += (s, e) => EnableTabDocumentoPrincipal();
        }

        #region ITabDefinition

        public void DefineTab(object parameter)
        {
            // Any other parameter type is ignored.
            if (parameter is TB_DOCUMENTOS)
            {
                EditarDocumento(parameter);
            }
        }

        /// <summary>
        /// "Documento" is the document to open; "AbaAtiva" is the inner tab, given either as a Type
        /// or as a full type name.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
            // The two keys are independent: either one, both or neither may be given.
            if (parameters.ContainsKey("Documento") && parameters["Documento"] is TB_DOCUMENTOS)
            {
                EditarDocumento(parameters["Documento"]);
            }

            if (parameters.ContainsKey("AbaAtiva") && parameters["AbaAtiva"] != null)
            {
                // A Type goes straight to SetActiveTab. Anything else is passed as its ToString
                // text.
                if (parameters["AbaAtiva"] is Type)
                    SetActiveTab((Type)parameters["AbaAtiva"]);
                else
                    SetActiveTab(parameters["AbaAtiva"].ToString());
            }
        }

        #endregion

        private void EditarDocumento(object obj)
        {
            // Null and objects of any other type are ignored.
            TB_DOCUMENTOS documento = obj as TB_DOCUMENTOS;
            if (documento == null)
                return;

            Documento = documento;
            // The link flag follows the loaded document and is true only when the document already
            // carries a parent object.
            DocPrincipalVinculado = Documento.TB_DOCUMENTOS_PAI != null;
        }

        /// <summary>
        /// Sets the parent type's main metadata, so the key typed in the metadata tab finds the
        /// parent document.
        /// </summary>
        private void EnableTabDocumentoPrincipal()
        {
            // Applies only when the selected type names a parent type. Otherwise MetaPrincipalPai
            // is cleared.
            if (ProdutoTipoDocumento != null && ProdutoTipoDocumento.CO_PRODUTO_TIPODOC_PAI.HasValue)
            {
                RL_PRODUTO_TIPODOCUMENTO tipoPai = TipoDocumentoCache.GetRlProdTipoDoc(ProdutoTipoDocumento.CO_PRODUTO_TIPODOC_PAI.Value);
                TA_TIPO_METADATA principal = tipoPai == null ? null : tipoPai.TA_TIPO_METADATA;
                // When the cached parent type carries no metadata object, the main metadata is
                // looked up by CO_METADATA_PRINCIPAL in its metadata list. Example: principal 40
                // picks the entry with CO_METADATA 40, and no match leaves null.
                if (principal == null && tipoPai != null && tipoPai.CO_METADATA_PRINCIPAL.HasValue && tipoPai.RL_PRODUTO_TIPODOC_METADATA != null)
                {
                    RL_PRODUTO_TIPODOC_METADATA meta = tipoPai.RL_PRODUTO_TIPODOC_METADATA.FirstOrDefault(m => m.CO_METADATA == tipoPai.CO_METADATA_PRINCIPAL.Value);
                    principal = meta == null ? null : meta.TA_TIPO_METADATA;
                }
                MetaPrincipalPai = principal;
            }
            else
            {
                MetaPrincipalPai = null;
            }
        }

        /// <summary>
        /// A metadata row searches parent documents by its value; null unlinks the parent; true
        /// shows the last candidates again so another one can be chosen.
        /// </summary>
        private void CarregarDocumentosPai(object parametro)
        {
            // Unlinking clears both the parent object and its code, then empties and closes the
            // candidate list.
            if (parametro == null)
            {
                Documento.TB_DOCUMENTOS_PAI = null;
                Documento.CO_DOCUMENTO_PAI = null;
                DocPrincipalVinculado = false;
                DocumentosPai = new ObservableCollection<TB_DOCUMENTOS>();
                EstadoDocumentosPai = WindowState.Closed;
                return;
            }

            // The bool's value is not read, so false reopens the list as well, but only when
            // candidates are held.
            if (parametro is bool)
            {
                EstadoDocumentosPai = DocumentosPai.Count > 0 ? WindowState.Open : WindowState.Closed;
                return;
            }

            RL_DOCUMENTO_METADATA meta = parametro as RL_DOCUMENTO_METADATA;
            // No search is made when the row has no value or the selected type has no parent type.
            if (meta == null || string.IsNullOrEmpty(meta.TX_CONTEUDO) || ProdutoTipoDocumento == null || !ProdutoTipoDocumento.CO_PRODUTO_TIPODOC_PAI.HasValue)
                return;

            // Only the first 50 matches are requested.
            PaginacaoControl paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 50 };
            POCO.Pesquisa.Documento filtro = new POCO.Pesquisa.Documento
            {
                ProdutoTipoDocumento = new POCO.Pesquisa.ProdutoTipoDocumento { Codigo = ProdutoTipoDocumento.CO_PRODUTO_TIPODOC_PAI },
                MetadataPrincipal = new POCO.Pesquisa.Metadata { Codigo = meta.CO_METADATA, Valor = meta.TX_CONTEUDO.RemoverMascara() }
            };

            DocumentosPai = _documentoService.FilterAdvanced(new POCO.Pesquisa.Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario }, filtro, ref paginacao);

            // A single match is linked at once. Several matches open the list for the user to
            // choose, and none shows a warning.
            if (DocumentosPai.Count == 1)
            {
                DocumentoPaiSelecionado = DocumentosPai[0];
                SelecionarDocumentoPai();
            }
            else if (DocumentosPai.Count > 1)
            {
                EstadoDocumentosPai = WindowState.Open;
            }
            else
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Nenhum documento principal encontrado.", TipoBotao.OK, TipoInformacao.AVISO));
            }
        }

        private void SelecionarDocumentoPai()
        {
            // The list closes even when nothing is chosen.
            EstadoDocumentosPai = WindowState.Closed;
            if (DocumentoPaiSelecionado == null)
                return;

            // Both the code and the object are set, so the saved record and what the tabs show
            // agree.
            Documento.CO_DOCUMENTO_PAI = DocumentoPaiSelecionado.CO_SEQ_DOCUMENTO;
            Documento.TB_DOCUMENTOS_PAI = DocumentoPaiSelecionado;
            DocPrincipalVinculado = true;
            // Only the parent-metadata tab is refreshed, so values typed in the other tabs stay.
            MetasDocumentoPrincipalView principal = GetTabContent<MetasDocumentoPrincipalView>();
            if (principal != null && principal.ViewModel.CarregarDocumentoPrincipalCmd != null)
                principal.ViewModel.CarregarDocumentoPrincipalCmd.Execute(null);
        }

        private void RedirecionaCheckList()
        {
            // Only a saved document (code above 0) can open its checklist.
            if (Documento == null || Documento.CO_SEQ_DOCUMENTO <= 0)
                return;

            // Asks the shell, through the event aggregator, for a CheckListView tab carrying this
            // document.
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
            {
                ViewType = typeof(CheckListView),
                TransferObject = Documento,
                Header = string.Format("Checklist {0}", Documento.NUMERO_FORMATADO)
            });
        }

        /// <summary>
        /// Attaches a file produced by an integration; a saved document stores it at once and reads
        /// its files again from the service, so the next Salvar does not send it again; a new one
        /// takes it along when it is saved.
        /// </summary>
        public void SalvarArquivoIntegracao(TA_DOCUMENTO_ARQUIVO arquivo)
        {
            if (arquivo == null)
                return;

            // The file takes the current document's code, which is 0 or less for an unsaved
            // document.
            arquivo.CO_DOCUMENTO = Documento.CO_SEQ_DOCUMENTO;
            arquivo.DT_CADASTRO = DateTime.Now;
            arquivo.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;

            if (Documento.CO_SEQ_DOCUMENTO > 0)
            {
                // The file is added only for this Save and taken out right after, so the
                // document's own file list is left as it was.
                Documento.TA_DOCUMENTO_ARQUIVO.Add(arquivo);
                _documentoService.Save(Documento, new TB_USUARIO { CO_SEQ_USUARIO = UsuarioWPF.GetUser().CodUsuario });
                Documento.TA_DOCUMENTO_ARQUIVO.Remove(arquivo);
                if (ArquivoViewModel != null)
                    ArquivoViewModel.CarregarArquivos();
            }
            else if (ArquivoViewModel != null)
                ArquivoViewModel.Arquivos.Add(arquivo);
        }

        /// <summary>
        /// Checks the values the tabs handed up and returns the first problem found, or null.
        /// </summary>
        private string Validar()
        {
            // Checks run in a fixed order and the first failure is returned. Example: with no unit
            // and an invalid package, the package message is the one shown.
            if (ProdutoTipoDocumento == null || ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC <= 0)
                return "Informe o produto e o tipo de documento.";
            if (IsPacoteInvalido)
                return "O pacote informado é inválido.";
            if (IsFilaMaloteInvalido)
                return "O malote ou fila informado é inválido.";
            if (UnidadeDocumento == null || UnidadeDocumento.CO_SEQ_UNIDADE <= 0)
                return "Informe a unidade de origem do documento.";

            // Without the metadata tab, the required-value checks are skipped.
            if (MetasViewModel != null)
            {
                foreach (RL_DOCUMENTO_METADATA meta in MetasViewModel.MetadatasCompleto)
                {
                    // Only ST_OBRIGATORIO equal to true marks a value as required. Null or false
                    // counts as optional.
                    bool obrigatorio = meta.RlTipoDocMetadata != null && meta.RlTipoDocMetadata.ST_OBRIGATORIO == true;
                    if (obrigatorio && string.IsNullOrEmpty(meta.TX_CONTEUDO))
                        return string.Format("O metadado {0} é obrigatório.", meta.TA_TIPO_METADATA.DS_DESCRICAO_FINAL);
                }
            }

            return null;
        }

        /// <summary>
        /// Stores the document with its metadata and files, puts it in the package and the
        /// envelope given in the basic tab, and tells the hosting screen through DocumentoSalvo.
        /// </summary>
        private void Salvar()
        {
            string erro = Validar();
            // A failed check only shows a warning, and the document is left untouched.
            if (erro != null)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(erro, TipoBotao.OK, TipoInformacao.AVISO));
                return;
            }

            try
            {
                IsBusy = true;
                decimal codUsuario = UsuarioWPF.GetUser().CodUsuario;
                TB_USUARIO usuario = new TB_USUARIO { CO_SEQ_USUARIO = codUsuario };

                TB_DOCUMENTOS documento = Documento;
                // The tab values are copied onto the same Documento object that is then sent.
                documento.CO_PROTIPODOC = ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC;
                documento.CO_UNIDADE_ORIGEM = UnidadeDocumento.CO_SEQ_UNIDADE;
                documento.ST_ORIGINAL = IsDocumentoOriginal;
                documento.ST_TIPO_ENTRADA = TipoEntradaDocumento ?? "F";
                documento.CO_TIPO_AUTENTICACAO = TipoAutenticacao;
                // Creation data is filled only for a new document (code 0 or less). An edit leaves
                // these fields as loaded.
                if (documento.CO_SEQ_DOCUMENTO <= 0)
                {
                    documento.DT_CRIACAO = DateTime.Now;
                    documento.CO_UNIDADE_CADASTRO = UsuarioWPF.GetUser().Unidade;
                    documento.CO_USUARIO_CADASTRO = codUsuario;
                    documento.ST_ATIVO = true;
                }

                if (MetasViewModel != null)
                {
                    // Only rows with a value are sent, as new objects that keep their existing row
                    // code. Example: three grid rows with one left empty send two rows.
                    documento.RL_DOCUMENTO_METADATA = MetasViewModel.MetadatasCompleto
                        .Where(m => !string.IsNullOrEmpty(m.TX_CONTEUDO))
                        .Select(m => new RL_DOCUMENTO_METADATA
                        {
                            CO_SEQ_DOCUMENTO_METADATA = m.CO_SEQ_DOCUMENTO_METADATA,
                            CO_DOCUMENTO = documento.CO_SEQ_DOCUMENTO,
                            CO_METADATA = m.CO_METADATA,
                            // The grid shows the mask; the value goes without its separators.
                            TX_CONTEUDO = UtilPoco.Limpar(m.TX_CONTEUDO, m.TA_TIPO_METADATA.DS_MASCARA),
                            ST_ATIVO = true
                        }).ToList();
                }

                if (ArquivoViewModel != null)
                {
                    // Only files not yet stored (CO_SEQ_ARQUIVO 0) are added, and the Contains
                    // check keeps a repeated Salvar from adding the same object twice.
                    foreach (TA_DOCUMENTO_ARQUIVO arquivo in ArquivoViewModel.Arquivos.Where(a => a.CO_SEQ_ARQUIVO == 0))
                    {
                        if (!documento.TA_DOCUMENTO_ARQUIVO.Contains(arquivo))
                            documento.TA_DOCUMENTO_ARQUIVO.Add(arquivo);
                    }
                }

                long codigo;
                // The save paths are tried in order: legacy link (flag and item both needed), then
                // routing when a destination unit is set, else a plain save. Example:
                // IsLegadoIncluded true with no item and a destination unit saves with routing.
                if (IsLegadoIncluded && CoItemEmprestimoLegado.HasValue)
                    codigo = _documentoService.SalvarDocumentoeVincularLegado(documento, usuario, CoItemEmprestimoLegado.Value);
                else if (UnidadeDestinoDocumento != null && UnidadeDestinoDocumento.CO_SEQ_UNIDADE > 0)
                    codigo = _documentoService.SalvarComTramite(documento, UnidadeDestinoDocumento, (int)codUsuario);
                else
                    codigo = _documentoService.Salvar(documento, usuario);

                // The returned code replaces the old one and is used in the package, envelope and
                // image steps that follow.
                documento.CO_SEQ_DOCUMENTO = codigo;

                // An entry is added only if the document has no active entry (DT_REMOCAO null) for
                // that same group. Example: an entry for group 7 with DT_REMOCAO set still leads
                // to a new entry for group 7.
                if (AgrupadorDocumento != null && AgrupadorDocumento.CO_SEQ_GRUPO > 0 &&
                    (documento.RL_DOC_GRUPO == null || !documento.RL_DOC_GRUPO.Any(g => !g.DT_REMOCAO.HasValue && g.CO_GRUPO == AgrupadorDocumento.CO_SEQ_GRUPO)))
                {
                    _agrupadorService.AdicionarDocGrupoUnidadesValidas(new RL_DOC_GRUPO
                    {
                        CO_DOCUMENTO = codigo,
                        CO_GRUPO = AgrupadorDocumento.CO_SEQ_GRUPO,
                        DT_ENTRADA = DateTime.Now,
                        CO_USUARIO_ENTRADA = codUsuario
                    }, usuario);
                }

                if (MaloteEnvioDocumento != null && MaloteEnvioDocumento.CO_MALOTE > 0)
                {
                    // The envelope item list is replaced by this single item before the document
                    // goes to the envelope service.
                    documento.TB_MALOTE_ITENS = new List<TB_MALOTE_ITENS>
                    {
                        new TB_MALOTE_ITENS
                        {
                            CO_DOCUMENTO = codigo,
                            CO_MALOTE = MaloteEnvioDocumento.CO_MALOTE,
                            CO_UNID_DESTINO = MaloteEnvioDocumento.CO_UNID_DESTINO,
                            TX_INFO_DESTINATARIO = MaloteEnvioDocumento.TX_INFO_DESTINATARIO,
                            CO_USUARIO_CADASTRO = codUsuario
                        }
                    };
                    _maloteService.AdicionarDocMalote(documento);
                }

                // The integration's images (a rejected image, for one) are loaded into the new
                // document as the manual load does; the code returned marks each as sent.
                if (DocumentIntegration != null && DocumentIntegration.Imagens != null)
                {
                    // Skipping images that already have a code keeps a repeated Salvar from
                    // loading the same image twice.
                    foreach (ImagemVO imagem in DocumentIntegration.Imagens.Where(i => !i.Codigo.HasValue))
                    {
                        imagem.Codigo = _loadService.LoadImage(ImageDigitalizadaViewModel.CargaManual(codigo, documento.CO_UNIDADE_ORIGEM, imagem.Extensao, imagem.Conteudo));
                    }
                }

                // Reloads the stored document so every tab shows what was saved.
                Documento = new TB_DOCUMENTOS { CO_SEQ_DOCUMENTO = codigo };

                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(
                    string.Format("Documento {0} salvo com sucesso.", Documento.NUMERO_FORMATADO), TipoBotao.OK, TipoInformacao.SUCESSO));

                // The hosting view receives this screen's Guid and the reloaded document.
                // DocNewView passes the event on and may clear the screen.
                if (DocumentoSalvo != null)
                    DocumentoSalvo(this, new DocumentSelecionadoArgs { GUID = Guid, Document = Documento });

                // When the basic tab asks for it, a checklist tab opens for the saved document.
                if (InfoBasicViewModel != null && InfoBasicViewModel.GoCheckList)
                    RedirecionaCheckList();
            }
            catch (Exception ex)
            {
                // An exception in any of these steps is shown as an error message instead of
                // reaching the command's caller.
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(ex.Message, TipoBotao.OK, TipoInformacao.ERRO));
            }
            finally
            {
                // IsBusy is reset on every path, failures included.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Empties the screen for a new document.
        /// </summary>
        public void Limpar()
        {
            // Resets the values the tabs left here, along with the parent link and its candidate
            // list.
            AgrupadorDocumento = null;
            UnidadeDestinoDocumento = null;
            MaloteEnvioDocumento = null;
            IsPacoteInvalido = false;
            IsFilaMaloteInvalido = false;
            DocPrincipalVinculado = false;
            DocumentosPai = new ObservableCollection<TB_DOCUMENTOS>();
            EstadoDocumentosPai = WindowState.Closed;
            DocumentIntegration = null;

            // The image viewer sits inside the images tab and is emptied through it, and is
            // skipped when that tab is absent.
            if (ImagensViewModel != null && ImagensViewModel.ProtocoloViewModel != null)
                ImagensViewModel.ProtocoloViewModel.Limpar();
            // Files still waiting in the files tab are dropped.
            if (ArquivoViewModel != null)
                ArquivoViewModel.Arquivos.Clear();

            // A new empty document replaces the current one, and the first tab is brought to the
            // front.
            Documento = new TB_DOCUMENTOS();
            TabSelectedIndex = 0;
        }
    }
}
