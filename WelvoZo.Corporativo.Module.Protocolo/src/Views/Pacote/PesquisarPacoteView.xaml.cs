/*
 * Code-behind for the grouping screen. It builds the tabs from the user's role and unit, and it
 * gives the view model callbacks for showing a message and closing the document search window. It
 * handles the toolbar buttons for transfer, remove, add, refresh and select-all, along with the
 * transfer, search, document-registration, clear-package and PDF child windows. Adding an item
 * runs the barcode and grouping-type checks in ValidarAdiçãoDeItens before AdicionarItemCmd. Tab
 * changes are guarded so only the first tab is reachable until the grouping is saved. The instance
 * Guid and the IsVinculoMetasPasta flag are set before each opening of the search window.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// Interaction logic for PesquisarPacoteView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PesquisarPacoteView : EditarAgrupadorViewBase<PesquisarPacoteViewModel>
    {
        #region Propriedades Públicas

        #region delegates
        /// <summary>
        /// Print command for the PDF child window, created in the constructor and pointed at
        /// PrintPDF.
        /// </summary>
        private DelegateCommand<Object> _commandPdfGerado;
        #endregion

        /// <summary>
        /// Propriedade que retorna uma instância do usercontrol da tabcontrol pelo type
        /// </summary>
        public ConferenciaView ConfGrid
        {
            get { return GetTabContent<ConferenciaView>(); }
        }

        public ImageRejeitadaGrid ImageRejeitadaGrid
        {
            get { return GetTabContent<ImageRejeitadaGrid>(); }
        }

        public InformacoesView TabInformacoes
        {
            get { return GetTabContent<InformacoesView>(); }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Tabs are registered before InitializeComponent. AdicionarAbas reaches the conference tab
        /// only through GetTabContent, not through named XAML elements.
        /// </summary>
        public PesquisarPacoteView()
        {
            AdicionarAbas();
            InitializeComponent();

            #region Comandos

            this.LastPageCmd = new DelegateCommand(this.LastPage);
            this.NextPageCmd = new DelegateCommand(this.NextPage);
            this._commandPdfGerado = new DelegateCommand<object> (this.PrintPDF);

            // Hands the view model two callbacks, so it can show "Item não encontrado." or close
            // the search window without touching the window controls.
            this.ViewModel.ItemNaoEncontradoCMD = new DelegateCommand(this.ItemNaoEncontrado);
            this.ViewModel.CloseAllWindowCMD = new DelegateCommand(this.CloseAllWindow);

            #endregion

            // Only supervisors and administrators see the clear-package button. Its click handler
            // additionally needs a saved grouping.
            btnLimparPacote.Visibility =
                (UsuarioWPF.IsSupervisor() || UsuarioWPF.IsAdministrador()) ? Visibility.Visible : Visibility.Collapsed;

            // Each view instance gets its own Guid and shares it with the search control. It is
            // assigned again before every opening of the search window, in btnConsulta_Click and
            // btnCarregarMetasPasta_Click.
            Guid = Guid.NewGuid();
            consUnifView.Guid = Guid;

            // When the registration window saves a document, viewDocNew_DocumentoSalvo closes it
            // and records the conference.
            viewDocNew.DocumentoSalvo += viewDocNew_DocumentoSalvo;
            // A document picked in the search window goes to the group (or fills the folder
            // metadata when the window was opened by "Carregar Metadados").
            consUnifView.DocumentoSelecionado += (s, e) => ViewModel.DocumentoSelecionado(e.Document as TB_DOCUMENTOS);

            // WPF can raise Loaded more than once for the same view. Clearing CanRefreshGrid
            // before refreshing means the rejected-images grid reloads once each time the flag is
            // raised.
            Loaded += PesquisarPacoteView_Loaded;
        }
        #region pdf
        private DelegateCommand NextPageCmd;
        private DelegateCommand LastPageCmd;

        private void PrintPDF(object obj)
        {
            pdfViewer.PrintDocument("");
        }

        #endregion
        void PesquisarPacoteView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.ImageRejeitadaGrid != null && this.ImageRejeitadaGrid.ViewModel.CanRefreshGrid)
            {
                this.ImageRejeitadaGrid.ViewModel.CanRefreshGrid = false;
                this.ImageRejeitadaGrid.Atualizar();
            }
        }

        /// <summary>
        /// Tab order matters. Informações is index 0, Documentos 1 and Grupos 2, and
        /// btnTransfer_Click and btnRemove_Click test SelectedIndex == 2 to mean the Grupos tab.
        /// Reordering these calls changes what those buttons act on.
        /// </summary>
        private void AdicionarAbas()
        {
            #region Tabs

            AddTab<InformacoesView, InformacoesViewModel>("Informações", "Informações");
            AddTab<DocumentoGrid, DocumentoGridViewModel>("Documentos", "Documentos do Agrupador");
            AddTab<GrupoGrid, GrupoGridViewModel>("Grupos", "Grupos do Agrupador");
            AddTab<TramiteView, TramiteViewModel>("Trâmite", "Trâmite de Grupos");
            AddTab<RelacaoView, RelacaoViewModel>("Armazenamento", "Armazenamento de Grupos");

            #region Abas condicionais

            // The conditional tabs appear only when the user's unit equals the "UnidadeSECAM" app
            // setting. short.Parse throws if that setting is missing or not a number.
            if (UsuarioWPF.GetUser().Unidade == short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"].ToString()))
            {
                if (UsuarioWPF.IsAdministrador() || UsuarioWPF.IsOperadorQualidade())
                {
                    // Rejected images are shown to administrators and quality operators only.
                    // Conferência also admits supervisors, so a supervisor gets Conferência
                    // without ImagemRejeitada.
                    AddTab<ImageRejeitadaGrid, ImageRejeitadaGridViewModel>("ImagemRejeitada",
                        "Imagens rejeitadas do pacote");
                }

                if (UsuarioWPF.IsAdministrador() || UsuarioWPF.IsOperadorQualidade() || UsuarioWPF.IsSupervisor())
                {
                    AddTab<ConferenciaView, ConferenciaViewModel>("Conferência", "Conferência de Imagens");
                    // ConfGrid resolves the tab just added, so the expander is hidden immediately
                    // after creation.
                    ConfGrid.ExpanderVisibility = Visibility.Collapsed;
                }
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// Closes the registration window, then finds the conference row whose document id matches
        /// the saved document and passes that row's conference id to the save command. The saved
        /// document must be present in ListaDocumentos, because First throws when nothing matches.
        /// </summary>
        private void viewDocNew_DocumentoSalvo(object sender, Infrastructure.Events.DocumentSelecionadoArgs e)
        {
            extCadastraDoc.Close();

            ConfGrid.ViewModel.SalvarDocumentoConferenciaCmd.Execute(
                ConfGrid.ViewModel.ListaDocumentos.First(p => p.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO == ((TB_DOCUMENTOS)e.Document).CO_SEQ_DOCUMENTO).CO_SEQ_DOCUMENTO_CONFERENCIA);
        }

        /// <summary>
        /// Reached from the conference tab. The new-document checkbox is disabled and
        /// FromConferencia is set before the document is loaded, and saving returns through
        /// viewDocNew_DocumentoSalvo.
        /// </summary>
        public void AbrirCadastroDocumento(TB_DOCUMENTOS documentoSelecionado)
        {
            viewDocNew.EnableCheckBoxNewDocument = false;
            viewDocNew.ViewModel.FromConferencia = true;
            viewDocNew.EditarDocumento(documentoSelecionado);
            extCadastraDoc.Show();
        }

        #endregion

        #region comandos

        /// <summary>
        /// NextPage and LastPage move one page relative to pdfViewer.PageNumber. LastPage means the
        /// previous page, not the final one.
        /// </summary>
        void NextPage()
        {
            pdfViewer.GoToPage(pdfViewer.PageNumber + 1);
        }
        void LastPage()
        {
            pdfViewer.GoToPage(pdfViewer.PageNumber - 1);
        }
        /// <summary>
        /// Called by the view model through CloseAllWindowCMD. It closes only the document search
        /// window.
        /// </summary>
        private void CloseAllWindow()
        {
            extConsultaDoc.Close();
        }

        private void ItemNaoEncontrado()
        {
            MessageBox.Show("Item não encontrado.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        #endregion

        /// <summary>
        /// Pressing Enter in the package number box searches for the destination package using the
        /// typed text.
        /// </summary>
        private void txtNuPacote_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.PesquisarAgrupadorTransferCmd.Execute(txtNuPacote.Text);
            }
        }

        /// <summary>
        /// On the Grupos tab (index 2) it resets ListaGrupos and opens the group transfer window.
        /// On any other tab it resets ListaDocs and opens the package transfer window, so each
        /// opening starts with an empty list.
        /// </summary>
        private void btnTransfer_Click(object sender, RoutedEventArgs e)
        {
            if (tabControl.SelectedIndex == 2)
            {
                ViewModel.ListaGrupos = new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>();
                chwTransGrupos.Show();
                txtNuGrupo.Text = string.Empty;
            }
            else
            {
                ViewModel.ListaDocs = new ObservableCollection<RL_DOC_GRUPO>();
                txtNuPacote.Text = string.Empty;
                chwTransPacote.Show();
            }
        }

        /// <summary>
        /// A destination package must be chosen first (CO_SEQ_GRUPO above 0), then confirmed. The
        /// window closes before TransferirDocsCmd runs.
        /// </summary>
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            //Validação se um pacote foi escolhido
            if (ViewModel.AgrupadorTransfer.CO_SEQ_GRUPO <= 0)
            {
                MessageBox.Show("Para realizar a transferência é necessário escolher um pacote.", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (MessageBox.Show("Tem certeza que deseja transferir esses documentos?",
                       "Protocolo", MessageBoxButton.YesNo,
                       MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                chwTransPacote.Close();
                ViewModel.TransferirDocsCmd.Execute(null);
            }
        }

        /// <summary>
        /// Uses the same index-2 test as btnTransfer_Click to choose between removing groups and
        /// removing documents, each after a confirmation.
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (tabControl.SelectedIndex == 2)
            {
                if (MessageBox.Show("Tem certeza que deseja remover o(s) grupos(s) selecionado(s)?",
                       "Protocolo", MessageBoxButton.YesNo,
                       MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    ViewModel.ExcluirGridGruposCMD.Execute("Excluir");
                }
            }
            else
            {
                if (MessageBox.Show("Tem certeza que deseja remover o(s) documento(s) selecionado(s)?",
                           "Protocolo", MessageBoxButton.YesNo,
                           MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    ViewModel.ExcluirGridCMD.Execute("Excluir");
                }
            }
        }

        /// <summary>
        /// "Atualizar" and "Selecionar Todos" act on the grid of the tab in front.
        /// </summary>
        private UIElement AbaAtual
        {
            // SelectedIndex is -1 when no tab is selected, which gives null, so the refresh and
            // select-all handlers then do nothing.
            get { return tabControl.SelectedIndex < 0 ? null : ViewModel.Tabs[tabControl.SelectedIndex].Content; }
        }

        /// <summary>
        /// Refresh is dispatched by the content type of the front tab. A tab whose content matches
        /// none of these types is ignored.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            var aba = AbaAtual;
            if (aba is DocumentoGrid) ((DocumentoGrid)aba).Atualizar();
            else if (aba is GrupoGrid) ((GrupoGrid)aba).Atualizar();
            else if (aba is MaloteGridView) ((MaloteGridView)aba).Atualizar();
            else if (aba is ImageRejeitadaGrid) ((ImageRejeitadaGrid)aba).Atualizar();
            else if (aba is ConferenciaView) ((ConferenciaView)aba).Atualizar();
        }

        /// <summary>
        /// Only the document, group and conference grids support select-all; on other tabs the
        /// button has no effect.
        /// </summary>
        private void btnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            var aba = AbaAtual;
            if (aba is DocumentoGrid) ((DocumentoGrid)aba).SelecionarTodos();
            else if (aba is GrupoGrid) ((GrupoGrid)aba).SelecionarTodos();
            else if (aba is ConferenciaView) ((ConferenciaView)aba).SelecionarTodos();
        }

        private void btnSalvarTodos_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.FinalizarConfCMD.Execute(null);
        }

        /// <summary>
        /// CO_SEQ_GRUPO == 0 marks a grouping that has not been saved yet, so clearing is refused
        /// until it exists.
        /// </summary>
        private void btnLimparPacote_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Agrupador.CO_SEQ_GRUPO == 0)
            {
                MessageBox.Show("Função disponível apenas ao editar agrupador!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            extModalLimparPacote.Show();
        }

        /// <summary>
        /// Passing null key arguments makes TextBox_KeyUp treat the call as an explicit add,
        /// skipping the Enter-key check.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            TextBox_KeyUp(this, null);
        }

        /// <summary>
        /// An item is added on Enter or from the Add button, and only when every validation rule
        /// passes.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            bool adicionarItem = true;

            if (e != null && e.Key != Key.Return)
                adicionarItem = false;

            if (adicionarItem && this.ValidarAdiçãoDeItens())
            {
                ViewModel.AdicionarItemCmd.Execute(null);
            }
        }

        #region Metodos

        /// <summary>
        /// The rules run in order and the first one that fails shows its message and returns false.
        /// The code is upper-cased first, so "dc123" is checked as "DC123". The type comes from the
        /// combo box selection, while the administrative-box and seal-prefix checks read
        /// CO_TIPO_GRUPO from the loaded grouping.
        /// </summary>
        private bool ValidarAdiçãoDeItens()
        {
            string codigoBarras = txtAddItem.Text.ToUpper();
            TB_AGRUPADOR agrupadorAtual = ViewModel.InformacoesView.ViewModel.Agrupador;
            var tipoGrupo = ViewModel.InformacoesView.cbGrupo.SelectedValue;

            #region Validar a quantidade mínima de caracteres

            // "PC12" has 4 characters and is rejected; "PC123" passes.
            if (codigoBarras.Length < 5)
            {
                MessageBox.Show("Informe no mínimo 5 caracteres.\nEx: PC123", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            #endregion

            #region Validar se o agrupador atual é uma caixa administrativa

            // An administrative box is refused before any code or type check.
            if (agrupadorAtual != null && agrupadorAtual.CO_TIPO_GRUPO == (int)TipoGrupoEnum.CAIXAADMINISTRATIVA)
            {
                MessageBox.Show("Função indisponível para Caixa Administrativa!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            #endregion

            #region Validar se o agrupador atual é novo

            if (agrupadorAtual == null || agrupadorAtual.CO_SEQ_GRUPO == 0)
            {
                // Before the grouping is saved, a code is only accepted when both conditions hold.
                // The type must be 7 or 19, or the user must be flagged as IsEmpresaSolrevia or
                // IsGealcProtocolo. The code must also start with "01" or "02". For example, type
                // 1 with "DC123" is rejected, and type 7 with "01ABC" passes.
                if (tipoGrupo == null || ((byte)tipoGrupo != (byte)TipoGrupoEnum.LACRE && !UsuarioWPF.IsEmpresaSolrevia && (byte)tipoGrupo != (byte)TipoGrupoEnum.LACREBAG && !UsuarioWPF.IsGealcProtocolo) ||
                    !(codigoBarras.StartsWith("01") || codigoBarras.StartsWith("02")))
                {
                    MessageBox.Show("Função disponível apenas ao editar agrupador!", "Protocolo",
                                 MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            #endregion

            #region Validar se o grupo atual(Lacre) já foi tramitado, se foi então não permite adicionar

            // A saved seal stops accepting items once it has a last movement (CO_ULTIMO_TRAMITE)
            // or is marked AgrupadorIsSolrevia.
            if ((byte)tipoGrupo == (byte)TipoGrupoEnum.LACRE && agrupadorAtual != null && agrupadorAtual.CO_SEQ_GRUPO != 0)
            {
                if (agrupadorAtual.CO_ULTIMO_TRAMITE.HasValue || ViewModel.AgrupadorIsSolrevia)
                {
                    MessageBox.Show("Função indisponível para lacres já tramitados!", "Protocolo",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            #endregion

            #region Validar se o grupo atual(Lacre Bag) já existe, se foi então não permite adicionar

            // A saved seal bag refuses every addition. A new one reaches here only after passing
            // the new-grouping rule above.
            if ((byte)tipoGrupo == (byte)TipoGrupoEnum.LACREBAG && agrupadorAtual != null && agrupadorAtual.CO_SEQ_GRUPO != 0)
            {
                MessageBox.Show("Função indisponível para lacre bag já cadastrado!", "Protocolo",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            #endregion

            #region Validar no lacre só tem opção de adicionar documento e pacote

            // A saved seal (type 7) only takes "DC" or "PC" codes. This restriction is skipped
            // when the grouping is marked AgrupadorIsSolrevia.
            if (agrupadorAtual != null && agrupadorAtual.CO_SEQ_GRUPO != 0 && !codigoBarras.StartsWith("DC") && !codigoBarras.StartsWith("PC") && !ViewModel.AgrupadorIsSolrevia && agrupadorAtual.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE)
            {
                MessageBox.Show("No lacre só é possível adicionar documentos e pacotes!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            #endregion

            #region Validar no microfilme só tem opção de adicionar documento e caixa

            // A microfilm accepts only "DC" or "CX" codes, whether saved or new. For example,
            // "PC123" is rejected.
            if ((byte)tipoGrupo == (byte)TipoGrupoEnum.MICROFILME && !codigoBarras.StartsWith("DC") && !codigoBarras.StartsWith("CX"))
            {
                MessageBox.Show("No microfilme só é possível adicionar documentos e caixas!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            #endregion

            #region Validar no pacote só tem opção de adicionar documento

            // A package accepts only "DC" codes. For example, "PC123" is rejected and "DC123"
            // passes.
            if ((byte)tipoGrupo == (byte)TipoGrupoEnum.PACOTE && !codigoBarras.StartsWith("DC"))
            {
                MessageBox.Show("No pacote só é possível adicionar documentos!", "Pacote",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            #endregion

            #region Validar na pasta só tem opção de adicionar documento e pacote

            // A folder accepts "DC" and "PC" codes. For example, "CX123" is rejected.
            if ((byte)tipoGrupo == (byte)TipoGrupoEnum.PASTA && (!codigoBarras.StartsWith("DC") && !codigoBarras.StartsWith("PC")))
            {
                MessageBox.Show("Na\u00A0pasta\u00A0só\u00A0é\u00A0possível\u00A0adicionar\u00A0documentos\u00A0e\u00A0pacotes!", "Pacote",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            #endregion

            // Reads the grouping's metadata from the Informações tab for the finished-microfilm
            // check below.
            ObservableCollection<RL_AGRUPADOR_METADATA> metadatasAgrupadorFinalizada = ViewModel.InformacoesView.ViewModel.MetadatasAgrupador;

            #region Validar se o microfilme está finalizado então não permite adicionar itens

            if ((byte)tipoGrupo == (byte)TipoGrupoEnum.MICROFILME && agrupadorAtual != null && agrupadorAtual.CO_SEQ_GRUPO > 0)
            {
                // A saved microfilm counts as finished once its "Data Conclusão" metadata has
                // non-empty content.
                if (metadatasAgrupadorFinalizada.Any(p => p.ITipoMetadata.DescricaoFinal.Equals("Data Conclusão") && p.Conteudo != null && !string.IsNullOrEmpty(p.Conteudo.ToString())))
                {
                    MessageBox.Show("Não é permitido adicionar itens em um microfilme finalizado!", "Protocolo",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            #endregion

            return true;
        }
        #endregion

        /// <summary>
        /// Opens the document search for adding to the grouping. Administrative boxes and unsaved
        /// groupings are refused, in that order.
        /// </summary>
        private void btnConsulta_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.InformacoesView.ViewModel.Agrupador != null &&
                ViewModel.InformacoesView.ViewModel.Agrupador.CO_TIPO_GRUPO == (int)TipoGrupoEnum.CAIXAADMINISTRATIVA)
            {
                MessageBox.Show("Função indisponível para Caixa Administrativa!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (ViewModel.InformacoesView.ViewModel.Agrupador == null ||
                ViewModel.InformacoesView.ViewModel.Agrupador.CO_SEQ_GRUPO == 0)
            {
                MessageBox.Show("Função disponível apenas ao editar agrupador!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // False tells the view model that a picked document goes into the grouping, not into
            // the folder metadata. The search control's CanSelectDocument is enabled after the
            // window is shown.
            ViewModel.IsVinculoMetasPasta = false;
            consUnifView.Guid = Guid;
            extConsultaDoc.Show();
            consUnifView.ViewModel.CanSelectDocument = true;
        }

        /// <summary>
        /// Both checkbox handlers guard against a null ViewModel before toggling the
        /// inserted-document message flag.
        /// </summary>
        private void chkApresentarMensagem_Checked(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null) ViewModel.CanApresentaMensagemDocumentoInserido = true;
        }

        private void chkApresentarMensagem_Unchecked(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null) ViewModel.CanApresentaMensagemDocumentoInserido = false;
        }

        /// <summary>
        /// Clears the search fields whenever the search window closes, so the next opening starts
        /// blank.
        /// </summary>
        private void extConsultaDoc_Closing(object sender, CancelEventArgs e)
        {
            consUnifView.LimparCamposConsultaDocumentoUnificada();
        }

        private void btnCancelarModalConfirmacao_Click(object sender, RoutedEventArgs e)
        {
            extModalLimparPacote.Close();
        }

        /// <summary>
        /// At least one image option must be chosen and the justification must not be blank.
        /// CarregarQtdeImagensCMD runs before the modal closes.
        /// </summary>
        private void btnOkModalConfirmacao_Click(object sender, RoutedEventArgs e)
        {
            if((!ViewModel.ExcluiImagensDocumentos && !ViewModel.ExcluiImagensRejeitadas) ||
                string.IsNullOrWhiteSpace(txtJustificativaExclusao.Text))
            {
                MessageBox.Show("Selecione pelo menos uma opção de imagens e informe a justificativa para excluir!", "Pacote",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            ViewModel.CarregarQtdeImagensCMD.Execute(null);
            extModalLimparPacote.Close();
        }

        /// <summary>
        /// The Informações tab (index 0) is always allowed. For a seal, the "Envelopes" tab is
        /// allowed without further checks. For a seal bag, any tab other than "Envelopes" is
        /// bounced back to 0. If no tab has that title, FirstOrDefault gives null and IndexOf gives
        /// -1, so every tab above 0 is bounced. All other tabs need a saved grouping. Resetting
        /// TabSelectedIndex to 0 can raise this handler again, which then does nothing because the
        /// index is not above 0.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ViewModel.TabSelectedIndex > 0)
            {
                if (TabInformacoes != null)
                {
                    TA_TIPO_GRUPO tipoGrupo = TipoGrupoCache.BuscarGrupoPeloID((int)TabInformacoes.ViewModel.Grupo.CO_SEQ_TIPO_GRUPO);
                    if(tipoGrupo != null && tipoGrupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE)
                    {
                        if (ViewModel.Tabs.IndexOf(ViewModel.Tabs.FirstOrDefault(p => p.Title.Equals("Envelopes"))) == ViewModel.TabSelectedIndex)
                        {
                            return;
                        }
                    }

                    if (tipoGrupo != null && tipoGrupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.LACREBAG)
                    {
                        //Mostrar envelope apenas no lacre bag 
                        if (ViewModel.Tabs.IndexOf(ViewModel.Tabs.FirstOrDefault(p => p.Title.Equals("Envelopes"))) != ViewModel.TabSelectedIndex)
                        {
                            ViewModel.TabSelectedIndex = 0;
                            MessageBox.Show("Função indisponível para Lacre Bag!", "Protocolo", MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
                        }
                        return;
                    }
                }

                if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                {
                    return;
                }

                ViewModel.TabSelectedIndex = 0;
                MessageBox.Show("Função disponível apenas ao editar agrupador!", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                
            }
        }

        /// <summary>
        /// Same guard as btnExport_Click, but for moving groups. The group number text is passed to
        /// TransferirGruposItemCmd after the window closes.
        /// </summary>
        private void btnExportGrupo_Click(object sender, RoutedEventArgs e)
        {
            //Validação se um pacote foi escolhido
            if (ViewModel.AgrupadorTransfer.CO_SEQ_GRUPO <= 0)
            {
                MessageBox.Show("Para realizar a transferência é necessário escolher um pacote.", "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (MessageBox.Show("Tem certeza que deseja transferir esses agrupadores?",
                       "Protocolo", MessageBoxButton.YesNo,
                       MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                chwTransGrupos.Close();
                ViewModel.TransferirGruposItemCmd.Execute(txtNuGrupo.Text);  
            }
        }

        private void txtNuGrupo_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown fires before the TextBox applies the key. Queuing the search through
            // the Dispatcher lets it run with the updated text, and a search is queued for every
            // key press.
            Application.Current.Dispatcher.BeginInvoke(new Action(()=>{ ViewModel.PesquisarGrupoGrupoTransferCmd.Execute(txtNuGrupo.Text); }));
        }

        /// <summary>
        /// Opens the search in metadata mode. Unlike btnConsulta_Click, it does not check for an
        /// administrative box or an unsaved grouping.
        /// </summary>
        private void btnCarregarMetasPasta_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsVinculoMetasPasta = true;
            consUnifView.Guid = Guid;
            extConsultaDoc.Show();
            consUnifView.ViewModel.CanSelectDocument = true;
        }

        /// <summary>
        /// ImprimirListaMicrofilmagemCmd must fill ViewModel.PdfGerado before the viewer loads it.
        /// The PDF window opens only after a confirmation.
        /// </summary>
        private void btnImprimirListaMicrofilmagem_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja realmente imprimir a lista de microfilmagem?",
                               "Protocolo", MessageBoxButton.YesNo,
                               MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.ImprimirListaMicrofilmagemCmd.Execute(null);
                pdfViewer.LoadDocument(ViewModel.PdfGerado, null);
                chwPDF.Show();
            }
        }
    }
}
