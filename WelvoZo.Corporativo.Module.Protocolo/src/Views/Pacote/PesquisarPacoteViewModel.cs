/*
 * Drives the group editor behind PesquisarPacoteView: it loads a group by id or code into the base
 * class's Agrupador, and on every change of Agrupador hands it on to the routing and storage tabs.
 * Toolbar commands then work on the group through IAgrupadorService and the two image services,
 * reaching the tab views through GetTabContent and skipping any tab that is not present. Transfers
 * run in two steps: a search command fills AgrupadorTransfer and ListaDocs or ListaGrupos, and the
 * transfer command then moves exactly those lists. Results reach the user through MessageEvent on
 * the event aggregator, or through ItemNaoEncontradoCMD when a code matches nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using C1.WPF.Pdf;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.ProverImagem.Model.Parametro;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// Group editor: holds the group shown by every tab of PesquisarPacoteView (information,
    /// documents, groups, routing, storage, rejected images, conference, envelopes) and the
    /// toolbar jobs: add an item by code, transfer documents or groups to another group, remove
    /// the selected ones, clear the package images and print the microfilm list.
    /// </summary>
    [Export(typeof(PesquisarPacoteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PesquisarPacoteViewModel : EditarAgrupadorViewModelBase, ITabDefinition
    {
        /// <summary>
        /// Services arrive through the MEF importing constructor and are kept for the life of this
        /// view model; none of them is replaced afterwards.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IImagemDocumentoService _imagemDocumentoService;
        private readonly IImagemRejeitadaService _imagemRejeitadaService;

        [ImportingConstructor]
        public PesquisarPacoteViewModel(IEventAggregator eventAggregator, IAgrupadorService agrupadorService,
            IImagemDocumentoService imagemDocumentoService, IImagemRejeitadaService imagemRejeitadaService)
        {
            _eventAggregator = eventAggregator;
            _agrupadorService = agrupadorService;
            _imagemDocumentoService = imagemDocumentoService;
            _imagemRejeitadaService = imagemRejeitadaService;

            // Each command is built once, here, and only calls a private method or a tab view; the
            // delete and finish commands do nothing when their tab is not open.
            AdicionarItemCmd = new DelegateCommand<object>(o => AdicionarItem());
            ExcluirGridCMD = new DelegateCommand<object>(o => { var grid = GetTabContent<DocumentoGrid>(); if (grid != null) grid.ExcluirSelecionados(); });
            ExcluirGridGruposCMD = new DelegateCommand<object>(o => { var grid = GetTabContent<GrupoGrid>(); if (grid != null) grid.ExcluirSelecionados(); });
            PesquisarAgrupadorTransferCmd = new DelegateCommand<object>(PesquisarAgrupadorTransfer);
            PesquisarGrupoGrupoTransferCmd = new DelegateCommand<object>(PesquisarGrupoGrupoTransfer);
            TransferirDocsCmd = new DelegateCommand<object>(o => TransferirDocs());
            TransferirGruposItemCmd = new DelegateCommand<object>(o => TransferirGrupos());
            FinalizarConfCMD = new DelegateCommand<object>(o => { var conf = GetTabContent<ConferenciaView>(); if (conf != null) conf.SalvarTodos(); });
            CarregarQtdeImagensCMD = new DelegateCommand<object>(o => ExcluirImagens());
            ImprimirListaMicrofilmagemCmd = new DelegateCommand<object>(o => ImprimirListaMicrofilmagem());

            // Keeps the routing and storage tabs in step with the group: any later assignment to
            // Agrupador, including the one in CarregarAgrupador, pushes it to them.
            AgrupadorChanged += (s, e) => RepassarAgrupador();
        }

        #region Propriedades

        /// <summary>
        /// The Informações tab; the other tabs and PesquisarPacoteView read the group form through it.
        /// </summary>
        public InformacoesView InformacoesView
        {
            // May return null when the tab is not present, so every caller in this class checks
            // for null first.
            get { return GetTabContent<InformacoesView>(); }
        }

        private bool _isBusyEditarAgrupador;
        public bool IsBusyEditarAgrupador
        {
            get { return _isBusyEditarAgrupador; }
            set { _isBusyEditarAgrupador = value; RaisePropertyChanged(() => IsBusyEditarAgrupador); }
        }

        /// <summary>
        /// Starts collapsed, so the button stays hidden until the view sets another value.
        /// </summary>
        private Visibility _visibilityBtnVinculoMetasPasta = Visibility.Collapsed;
        public Visibility VisibilityBtnVinculoMetasPasta
        {
            get { return _visibilityBtnVinculoMetasPasta; }
            set { _visibilityBtnVinculoMetasPasta = value; RaisePropertyChanged(() => VisibilityBtnVinculoMetasPasta); }
        }

        private string _numeroItem;
        public string NumeroItem
        {
            get { return _numeroItem; }
            set { _numeroItem = value; RaisePropertyChanged(() => NumeroItem); }
        }

        /// <summary>
        /// Never null: the setter swaps a null for a new TB_AGRUPADOR, which lets the transfer
        /// searches test CO_SEQ_GRUPO without a null check.
        /// </summary>
        private TB_AGRUPADOR _agrupadorTransfer = new TB_AGRUPADOR();
        public TB_AGRUPADOR AgrupadorTransfer
        {
            get { return _agrupadorTransfer; }
            set { _agrupadorTransfer = value ?? new TB_AGRUPADOR(); RaisePropertyChanged(() => AgrupadorTransfer); }
        }

        /// <summary>
        /// Documents a document transfer will move; filled only by PesquisarAgrupadorTransfer and
        /// read by TransferirDocs.
        /// </summary>
        private ObservableCollection<RL_DOC_GRUPO> _listaDocs = new ObservableCollection<RL_DOC_GRUPO>();
        public ObservableCollection<RL_DOC_GRUPO> ListaDocs
        {
            get { return _listaDocs; }
            set { _listaDocs = value; RaisePropertyChanged(() => ListaDocs); }
        }

        /// <summary>
        /// Group relations a group transfer will move; filled by PesquisarGrupoGrupoTransfer and
        /// handed whole to TransferGroups.
        /// </summary>
        private ObservableCollection<RL_AGRUPADOR_AGRUPADOR> _listaGrupos = new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>();
        public ObservableCollection<RL_AGRUPADOR_AGRUPADOR> ListaGrupos
        {
            get { return _listaGrupos; }
            set { _listaGrupos = value; RaisePropertyChanged(() => ListaGrupos); }
        }

        /// <summary>
        /// Chooses what DocumentoSelecionado does with a picked document: copy its metadata into
        /// the folder, or add it to the group.
        /// </summary>
        public bool IsVinculoMetasPasta { get; set; }

        /// <summary>
        /// Gates the success message after an add, and is passed to the envelope grids so they can
        /// decide the same for themselves.
        /// </summary>
        public bool CanApresentaMensagemDocumentoInserido { get; set; }

        /// <summary>
        /// These two flags pick which parts of ExcluirImagens run; with both false it removes
        /// nothing, but still reports zero and resets the image count.
        /// </summary>
        private bool _excluiImagensDocumentos;
        public bool ExcluiImagensDocumentos
        {
            get { return _excluiImagensDocumentos; }
            set { _excluiImagensDocumentos = value; RaisePropertyChanged(() => ExcluiImagensDocumentos); }
        }

        private bool _excluiImagensRejeitadas;
        public bool ExcluiImagensRejeitadas
        {
            get { return _excluiImagensRejeitadas; }
            set { _excluiImagensRejeitadas = value; RaisePropertyChanged(() => ExcluiImagensRejeitadas); }
        }

        /// <summary>
        /// Sent with each document image removal and cleared once ExcluirImagens finishes.
        /// </summary>
        private string _justificativaExclusao;
        public string JustificativaExclusao
        {
            get { return _justificativaExclusao; }
            set { _justificativaExclusao = value; RaisePropertyChanged(() => JustificativaExclusao); }
        }

        /// <summary>
        /// Path of the last microfilm list written by ImprimirListaMicrofilmagemCmd.
        /// </summary>
        public string PdfGerado { get; set; }

        #endregion

        #region Comandos

        public ICommand AdicionarItemCmd { get; private set; }
        public ICommand ExcluirGridCMD { get; private set; }
        public ICommand ExcluirGridGruposCMD { get; private set; }
        public ICommand PesquisarAgrupadorTransferCmd { get; private set; }
        public ICommand PesquisarGrupoGrupoTransferCmd { get; private set; }
        public ICommand TransferirDocsCmd { get; private set; }
        public ICommand TransferirGruposItemCmd { get; private set; }
        public ICommand FinalizarConfCMD { get; private set; }
        public ICommand CarregarQtdeImagensCMD { get; private set; }
        public ICommand ImprimirListaMicrofilmagemCmd { get; private set; }

        // Set by PesquisarPacoteView.
        public ICommand ItemNaoEncontradoCMD { get; set; }
        /// <summary>
        /// Executed after DocumentoSelecionado handles a pick, in both of its branches.
        /// </summary>
        public ICommand CloseAllWindowCMD { get; set; }

        #endregion

        #region ITabDefinition

        /// <summary>
        /// A single parameter is the group number, as a code ("PC123", "LC123-0") or as its id.
        /// </summary>
        public void DefineTab(object parameter)
        {
            // Same loading path as the "Agrupador" entry of the dictionary overload.
            CarregarAgrupador(parameter);
        }

        /// <summary>
        /// "Agrupador" is the group id or code; "AbaAtiva" the tab to open, as a Type or a full
        /// type name.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
            // The group is loaded before the tab is switched, so a tab opened here already sees
            // the new Agrupador; a dictionary with only "AbaAtiva" switches the tab and leaves the
            // group as it is.
            if (parameters.ContainsKey("Agrupador"))
                CarregarAgrupador(parameters["Agrupador"]);

            if (parameters.ContainsKey("AbaAtiva") && parameters["AbaAtiva"] != null)
            {
                // Any value that is not a Type is turned into a string and matched as a type name.
                if (parameters["AbaAtiva"] is Type)
                    SetActiveTab((Type)parameters["AbaAtiva"]);
                else
                    SetActiveTab(parameters["AbaAtiva"].ToString());
            }
        }

        private void CarregarAgrupador(object parameter)
        {
            // A null parameter leaves the current group untouched and does not run
            // ItemNaoEncontradoCMD.
            if (parameter == null)
                return;

            long codigo;
            // A purely numeric value is taken as the id, so "123" loads id 123 without a lookup,
            // while "PC123" fails to parse and is resolved through CapturarAgrupador.
            if (!long.TryParse(parameter.ToString(), out codigo))
            {
                TB_AGRUPADOR capturado = _agrupadorService.CapturarAgrupador(parameter.ToString());
                // A code that matches nothing becomes id 0, which the next step turns into a null
                // group.
                codigo = capturado == null ? 0 : capturado.CO_SEQ_GRUPO;
            }

            // The same related data the Informações tab loads after a save.
            TB_AGRUPADOR agrupador = codigo <= 0 ? null : _agrupadorService.Load(new POCO.Pesquisa.Agrupador { Codigo = codigo }, IncludesEdicao());

            // Not found: the view is told through its command and the current group, edit mode
            // included, is kept.
            if (agrupador == null)
            {
                if (ItemNaoEncontradoCMD != null) ItemNaoEncontradoCMD.Execute(null);
                return;
            }

            // Edit mode is set before Agrupador, so handlers of AgrupadorChanged already see
            // IsEdition as true.
            IsEdition = true;
            Agrupador = agrupador;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The routing and storage tabs are document views with their own group: a saved group
        /// set here is handed to them, which loads their lists.
        /// </summary>
        private void RepassarAgrupador()
        {
            // Unsaved groups (id zero or less) are not handed on, so the tabs keep their previous
            // group until one is saved.
            if (Agrupador == null || Agrupador.CO_SEQ_GRUPO <= 0)
                return;

            var tramite = GetTabContent<Tramite.TramiteView>();
            if (tramite != null)
                tramite.SetValue(Tramite.TramiteView.AgrupadorProperty, Agrupador);

            var relacao = GetTabContent<RelacaoView>();
            if (relacao != null)
            {
                // The group must be set before CarregaRelacaoAgrupador, which loads the list for
                // whatever group the view model holds at that point.
                relacao.ViewModel.Agrupador = Agrupador;
                relacao.ViewModel.CarregaRelacaoAgrupador();
            }
        }

        private TB_USUARIO UsuarioAtual
        {
            // Built fresh on every read and carrying only the user's id, which is all the service
            // calls here are given.
            get { return new TB_USUARIO { CO_SEQ_USUARIO = UsuarioWPF.GetUser().CodUsuario }; }
        }

        private void Mensagem(string texto, TipoInformacao tipo)
        {
            // Every message in this class is shown with a single OK button; only the type changes.
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, TipoBotao.OK, tipo));
        }

        /// <summary>
        /// Adds the code typed in NumeroItem: "DC" codes are documents, codes that start with a
        /// digit are envelopes (two digits of envelope type, then the number) and go to the
        /// envelope tab of a seal or seal bag, any other code is a group.
        /// </summary>
        private void AdicionarItem()
        {
            // Case and surrounding spaces are ignored, so " dc12 " and "DC12" are the same code; a
            // blank box does nothing.
            string codigo = (NumeroItem ?? string.Empty).Trim().ToUpper();
            if (codigo.Length == 0)
                return;

            if (char.IsDigit(codigo[0]))
            {
                long nuMalote;
                byte tipoMalote;
                // Envelope code: the first two digits are the type and the rest the number, so
                // "12345" gives type 12 and number 345; "12" or "1A5" is reported as not found.
                if (codigo.Length < 3 || !byte.TryParse(codigo.Substring(0, 2), out tipoMalote) || !long.TryParse(codigo.Substring(2), out nuMalote))
                {
                    ItemNaoEncontrado();
                    return;
                }

                var maloteGrid = GetTabContent<MaloteGridView>();
                var maloteBagGrid = GetTabContent<MaloteBagGridView>();
                // The envelope goes to the envelope grid if that tab exists, otherwise to the
                // seal-bag grid; with neither tab it is reported as not found.
                if (maloteGrid != null)
                    maloteGrid.ViewModel.AdicionarMalote(nuMalote, tipoMalote, CanApresentaMensagemDocumentoInserido);
                else if (maloteBagGrid != null)
                    maloteBagGrid.ViewModel.AdicionarMalote(nuMalote, tipoMalote, CanApresentaMensagemDocumentoInserido);
                else
                    ItemNaoEncontrado();
                return;
            }

            if (codigo.StartsWith("DC"))
            {
                // A "DC" code that FormataNumeroDocumento cannot turn into a number is reported as
                // not found and nothing is saved.
                long? coDocumento = codigo.FormataNumeroDocumento();
                if (!coDocumento.HasValue)
                {
                    ItemNaoEncontrado();
                    return;
                }

                AdicionarDocumento(coDocumento.Value);
                return;
            }

            // Any other code is looked up as a group and, when found, linked as a child of the
            // current group.
            TB_AGRUPADOR filho = _agrupadorService.CapturarAgrupador(codigo);
            if (filho == null)
            {
                ItemNaoEncontrado();
                return;
            }

            _agrupadorService.AdicionarGrupoGrupo(new RL_AGRUPADOR_AGRUPADOR
            {
                CO_GRUPO_PAI = Agrupador.CO_SEQ_GRUPO,
                CO_GRUPO_FILHO = filho.CO_SEQ_GRUPO,
                DT_ENTRADA = DateTime.Now,
                CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario
            }, UsuarioAtual);

            // Nothing here checks the service outcome; the refresh and message follow as soon as
            // the call returns.
            ItemAdicionado(typeof(GrupoGrid));
        }

        private void AdicionarDocumento(long coDocumento)
        {
            // Links the document to the current group with the entry date and the user; the
            // current group must already be loaded, because its id is read directly.
            _agrupadorService.AdicionarDocGrupoUnidadesValidas(new RL_DOC_GRUPO
            {
                CO_DOCUMENTO = coDocumento,
                CO_GRUPO = Agrupador.CO_SEQ_GRUPO,
                DT_ENTRADA = DateTime.Now,
                CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario
            }, UsuarioAtual);

            ItemAdicionado(typeof(DocumentoGrid));
        }

        /// <summary>
        /// Refreshes the grid that shows the new item, opens its tab and clears the code.
        /// </summary>
        private void ItemAdicionado(Type aba)
        {
            // Only the grid that holds the new item is sent back to page 1, so the new row is
            // shown on a fresh first page.
            if (aba == typeof(DocumentoGrid))
            {
                var grid = GetTabContent<DocumentoGrid>();
                if (grid != null) grid.ViewModel.Paginar("1");
            }
            else
            {
                var grid = GetTabContent<GrupoGrid>();
                if (grid != null) grid.ViewModel.Paginar("1");
            }

            SetActiveTab(aba);
            // Clearing the box after success lets the next code be typed at once; on failure the
            // code stays for correction.
            NumeroItem = string.Empty;

            if (CanApresentaMensagemDocumentoInserido)
                Mensagem("Item adicionado com sucesso!", TipoInformacao.SUCESSO);
        }

        private void ItemNaoEncontrado()
        {
            if (ItemNaoEncontradoCMD != null) ItemNaoEncontradoCMD.Execute(null);
        }

        /// <summary>
        /// A document picked in the search window is added to the group; with IsVinculoMetasPasta
        /// its metadata values fill the folder's metadata of the same type instead.
        /// </summary>
        public void DocumentoSelecionado(TB_DOCUMENTOS documento)
        {
            if (documento == null)
                return;

            // The metadata of the folder is matched by CO_METADATA: values the document has
            // overwrite the folder's, and folder metadata the document lacks keep their content.
            if (IsVinculoMetasPasta)
            {
                var metas = InformacoesView != null ? InformacoesView.ViewModel.MetadatasAgrupador : null;
                if (metas != null && documento.RL_DOCUMENTO_METADATA != null)
                {
                    foreach (var meta in metas)
                    {
                        var metaDoc = documento.RL_DOCUMENTO_METADATA.FirstOrDefault(m => m.CO_METADATA == meta.CO_METADATA);
                        if (metaDoc != null)
                            meta.Conteudo = metaDoc.Conteudo;
                    }
                }
            }
            else
            {
                // Goes through the same add path as a "DC" code typed in the box, so the
                // Documentos tab is refreshed and opened.
                AdicionarDocumento(documento.CO_SEQ_DOCUMENTO);
            }

            if (CloseAllWindowCMD != null) CloseAllWindowCMD.Execute(null);
        }

        /// <summary>
        /// Finds the destination package and lists the documents ticked in the Documentos tab,
        /// the ones a transfer moves.
        /// </summary>
        private void PesquisarAgrupadorTransfer(object numero)
        {
            // A null number or an unknown code leaves AgrupadorTransfer as an empty group (the
            // setter replaces null), which the id test below reports as not found.
            AgrupadorTransfer = numero == null ? null : _agrupadorService.CapturarAgrupador(numero.ToString().Trim().ToUpper());
            if (AgrupadorTransfer.CO_SEQ_GRUPO <= 0)
            {
                ItemNaoEncontrado();
                // The list is emptied on failure so a later TransferirDocs call works on no
                // documents.
                ListaDocs = new ObservableCollection<RL_DOC_GRUPO>();
                return;
            }

            var grid = GetTabContent<DocumentoGrid>();
            // Takes the documents ticked in the Documentos grid, leaving out those already removed
            // from the group (DT_REMOCAO set).
            ListaDocs = grid == null
                ? new ObservableCollection<RL_DOC_GRUPO>()
                : new ObservableCollection<RL_DOC_GRUPO>(grid.RlsTransfer.Where(d => !d.DT_REMOCAO.HasValue));
        }

        /// <summary>
        /// Runs on every key of the destination box: a code of five or more characters is looked
        /// up, and the groups ticked in the Grupos tab are listed for the transfer.
        /// </summary>
        private void PesquisarGrupoGrupoTransfer(object numero)
        {
            // Short input clears the search: "PC12" has 4 characters and only empties the list,
            // while "PC123" is looked up.
            string codigo = numero == null ? string.Empty : numero.ToString().Trim().ToUpper();
            if (codigo.Length < 5)
            {
                AgrupadorTransfer = null;
                ListaGrupos = new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>();
                return;
            }

            AgrupadorTransfer = _agrupadorService.CapturarAgrupador(codigo);
            // An unknown code empties the list but raises no not-found notice, since this runs
            // while the user is still typing.
            if (AgrupadorTransfer.CO_SEQ_GRUPO <= 0)
            {
                ListaGrupos = new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>();
                return;
            }

            var grid = GetTabContent<GrupoGrid>();
            // Only ticked hierarchy rows that carry a relation and have no removal date are
            // listed; the relation itself, not the row, goes into ListaGrupos.
            ListaGrupos = grid == null
                ? new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>()
                : new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>(grid.ViewModel.ListaHierarquiaSelecionados
                    .Where(h => h.RL_AGRUPADOR_AGRUPADOR != null && !h.DataRemocaoGrupo.HasValue).Select(h => h.RL_AGRUPADOR_AGRUPADOR));
        }

        private void TransferirDocs()
        {
            // Each listed document gets its own service call that takes it out of its current
            // group and enters it in AgrupadorTransfer with the current time and user.
            foreach (var doc in ListaDocs)
            {
                _agrupadorService.RemoveAndAddNewDocGrupo(new RL_DOC_GRUPO
                {
                    CO_DOCUMENTO = doc.CO_DOCUMENTO,
                    CO_GRUPO = AgrupadorTransfer.CO_SEQ_GRUPO,
                    DT_ENTRADA = DateTime.Now,
                    CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario
                });
            }

            var grid = GetTabContent<DocumentoGrid>();
            if (grid != null)
            {
                // The ticks are cleared and the grid reloaded from page 1 so the moved documents
                // no longer show here.
                grid.LimparTransferencia();
                grid.ViewModel.Paginar("1");
            }
            // The count is the size of ListaDocs, i.e. the documents sent to the service.
            Mensagem(string.Format("{0} documento(s) transferido(s) para {1}.", ListaDocs.Count, AgrupadorTransfer.NUMERO_FORMATADO), TipoInformacao.SUCESSO);
        }

        private void TransferirGrupos()
        {
            // The service moves the whole list at once and returns the count shown in the message.
            int total = _agrupadorService.TransferGroups(AgrupadorTransfer, ListaGrupos, UsuarioAtual);

            var grid = GetTabContent<GrupoGrid>();
            if (grid != null)
            {
                // Replacing the selection with an empty collection clears the ticks before the
                // grid reloads.
                grid.ViewModel.ListaHierarquiaSelecionados = new ObservableCollection<POCO.Retorno.Hierarquia>();
                grid.ViewModel.Paginar("1");
            }
            Mensagem(string.Format("{0} agrupador(es) transferido(s) para {1}.", total, AgrupadorTransfer.NUMERO_FORMATADO), TipoInformacao.SUCESSO);
        }

        /// <summary>
        /// Clears the package: removes the images of its documents and/or its rejected images,
        /// with the justification typed in the modal.
        /// </summary>
        private void ExcluirImagens()
        {
            // Totals both removal kinds together for the single message at the end.
            int excluidas = 0;

            if (ExcluiImagensDocumentos)
            {
                // One removal record, with the user's id, login and the typed justification, is
                // shared by every document image removed.
                var remocao = new InformacoesUsuarioRemocao
                {
                    CodigoUsuario = UsuarioWPF.GetUser().CodUsuario,
                    LoginUsuario = UsuarioWPF.GetUser().Login,
                    JustificativaExclusao = JustificativaExclusao
                };

                // A page of int.MaxValue records puts every document of the group on page 1, so
                // one call lists them all.
                var pgDocs = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = int.MaxValue };
                var docs = _agrupadorService.ListarRlsDocs(new POCO.Pesquisa.Agrupador { Codigo = Agrupador.CO_SEQ_GRUPO }, ref pgDocs);
                // Documents already removed from the group keep their images; only current members
                // are cleared.
                foreach (var doc in docs.Where(d => !d.DT_REMOCAO.HasValue))
                {
                    var pgImagens = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = int.MaxValue };
                    var imagens = _imagemDocumentoService.Filter(new ProverImagem.Model.Pesquisa.ImagemDocumento { CodigoDocumento = doc.CO_DOCUMENTO }, ref pgImagens, null);
                    foreach (var imagem in imagens)
                    {
                        // Each image removed this way adds one to the count, since this call
                        // returns nothing to check.
                        _imagemDocumentoService.RemoveImageWithUser(imagem.CO_IMAGEM, doc.CO_DOCUMENTO, remocao);
                        excluidas++;
                    }
                }
            }

            if (ExcluiImagensRejeitadas)
            {
                var pgRejeitadas = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = int.MaxValue };
                // Rejected images are looked up by package number, the id of the current group.
                var rejeitadas = _imagemRejeitadaService.FiltrarImagemRejeitada(new ProverImagem.Model.Pesquisa.ImagemRejeitada { NuPacote = Agrupador.CO_SEQ_GRUPO }, ref pgRejeitadas);
                foreach (var imagem in rejeitadas)
                {
                    // Only removals that report success are counted, so a failed one is left out
                    // of the total.
                    if (_imagemRejeitadaService.RemoveImage(imagem.CO_SEQ_IMAGEM))
                        excluidas++;
                }
            }

            JustificativaExclusao = string.Empty;
            // The count shown in the Informações tab is set to "0" whenever this runs, without
            // counting again.
            if (InformacoesView != null)
                InformacoesView.ViewModel.QtdeImagensPacote = "0";
            Mensagem(string.Format("{0} imagem(ns) excluída(s).", excluidas), TipoInformacao.SUCESSO);
        }

        /// <summary>
        /// Writes the list of the documents of this microfilm to a PDF beside the program and
        /// keeps its path in PdfGerado.
        /// </summary>
        private void ImprimirListaMicrofilmagem()
        {
            // As in ExcluirImagens, one page of int.MaxValue records lists all the group's
            // documents, and those with a removal date are dropped.
            var pg = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = int.MaxValue };
            var docs = _agrupadorService.ListarRlsDocs(new POCO.Pesquisa.Agrupador { Codigo = Agrupador.CO_SEQ_GRUPO }, ref pg)
                .Where(d => !d.DT_REMOCAO.HasValue).ToList();

            var pdf = new C1PdfDocument(PaperKind.A4);
            var titulo = new Font("Arial", 12, PdfFontStyle.Bold);
            var fonte = new Font("Arial", 9, PdfFontStyle.Regular);
            Rect pagina = pdf.PageRectangle;
            // Layout in page units: 40 margin on each side, title in a 24-high box at the top,
            // then a 30 step down to the first line.
            double y = 40;

            pdf.DrawString(string.Format("Lista de Microfilmagem - {0}", Agrupador.NUMERO_FORMATADO), titulo, System.Windows.Media.Colors.Black, new Rect(40, y, pagina.Width - 80, 24));
            y += 30;

            foreach (var doc in docs)
            {
                // Breaks the page once the next line would start past Height - 40; each line is 16
                // high, so the n-th line on the first page starts at 70 + 16n.
                if (y > pagina.Height - 40)
                {
                    pdf.NewPage();
                    y = 40;
                }

                // Prints the document's formatted number when the related document came back with
                // the link, otherwise its raw id, followed by the entry date as dd/MM/yyyy.
                string descricao = doc.TB_DOCUMENTOS != null ? doc.TB_DOCUMENTOS.NUMERO_FORMATADO : doc.CO_DOCUMENTO.ToString();
                pdf.DrawString(string.Format("{0}   {1:dd/MM/yyyy}", descricao, doc.DT_ENTRADA), fonte, System.Windows.Media.Colors.Black, new Rect(40, y, pagina.Width - 80, 16));
                y += 16;
            }

            // A new GUID name per run writes a new file next to the program each time instead of
            // overwriting, and PdfGerado always points to the last one.
            PdfGerado = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid() + ".pdf");
            pdf.Save(PdfGerado);
        }

        #endregion
    }
}
