/*
 * Code-behind for a WPF screen that prepares an envelope: the user looks up an envelope by number,
 * and the screen unlocks its editing group boxes only when the IsEdit rules allow it. It also adds
 * documents, items and packages, saves through the view model's SalvarCmd, offers to print a label
 * and then resets the form. The shared state lives on ViewModel: Malote, MaloteItens and the
 * command objects. txtErro is the single status line that the lookup, the IsEdit checks and the
 * reset all write to. Group-box enabling is queued on the dispatcher, so it runs after the code
 * that requested it has finished.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Util.Extensions;

using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Infrastructure.Util;
using System.Configuration;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using System.ComponentModel;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using Usuario = WelvoZo.Corporativo.Infrastructure.Usuario;
namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PrepararMaloteView : PrepararMaloteViewBase<PrepararMaloteViewModel>
    {
        /// <summary>
        /// Read once per instance from app settings. Construction throws if the key is missing or
        /// its value does not parse as a short.
        /// </summary>
        private short _unidadeGEALC = short.Parse(ConfigurationManager.AppSettings["UnidadeGEALC"].ToString());

        /// <summary>
        /// Restores an envelope number already held by the view model, or starts with the editing
        /// areas locked. It hands its own clear routine to the view model as LimparCmd and runs the
        /// lookup at once when opened from a consultation.
        /// </summary>
        public PrepararMaloteView()
        {
            InitializeComponent();
            if (ViewModel.NrMalote != null)
            {
                txtNrMalote.Text = ViewModel.NrMalote;
            }
            else
            {
                HabilitarGrouBox(false);
            }
            // Save runs in the background; this handler turns the busy indicator off and shows the
            // success prompt.
            ViewModel.SalvarCmd.WorkedCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(SalvarCmd_WorkedCompleted);
            LimparCmd = new DelegateCommand(Limpar);
            ViewModel.LimparCmd = LimparCmd;
            if (ViewModel.Malote == null)
            {
                txtErro.Text = "Informe o número do envelope";
            }
            if (ViewModel.IsFromConsulta)
                Localizar();
            ViewModel.ExibirAlerta = true;

            //Inicializar propriedades utilizadas no Windows interno de consulta unificada.
            ViewModel.ExibeJanelaCadastroDocumento = false;
            // A single new Guid is shared with the embedded search and document-registration
            // views, tying their windows to this instance.
            viewDocNew.DocumentoSalvo += viewDocNew_DocumentoSalvo;
            //A View Guid necessita ser transferida para as views que exibem as janelas de Protocolo e Consulta Unificada.
            Guid = Guid.NewGuid();
            consUnifView.Guid = Guid;
            viewDocNew.Guid = Guid;
        }

        /// <summary>
        /// Hides the registration window and passes the saved document to the view model. It then
        /// gives the registration view a fresh empty TB_DOCUMENTOS so the next registration does
        /// not start from the saved one.
        /// </summary>
        void viewDocNew_DocumentoSalvo(object sender, WelvoZo.Corporativo.Infrastructure.Events.DocumentSelecionadoArgs e)
        {
            ViewModel.ExibeJanelaCadastroDocumento = false;

            ViewModel.OnDocument(e);
            viewDocNew.ViewModel.Documento = new TB_DOCUMENTOS();
            viewDocNew.ViewModel.Limpar();
        }

        /// <summary>
        /// The getter has a side effect: on some refusals it writes the reason to txtErro. Example:
        /// user unit 5, GEALC unit 7, envelope CO_UNIDADE 5 with situation ENVIADO. The first block
        /// fails because the user is not in GEALC, and the unit matches but ENVIADO is not in the
        /// allowed pair. The unit is not different, so the last branch runs, sets "não foi
        /// distribuído" and returns false.
        /// </summary>
        public bool IsEdit
        {
            get
            {
                if (ViewModel.Malote == null)
                {
                    return false;
                }
                // The GEALC unit may edit envelopes in the ENVIADO or É_ENVIADO situation when the
                // envelope has no unit or belongs to GEALC itself.
                if (ViewModel.Malote.ST_SITUACAO == SituacaoMalote.ENVIADO.ToStringValue()
                    || ViewModel.Malote.ST_SITUACAO == SituacaoMalote.É_ENVIADO.ToStringValue())
                {
                    if (Usuario.UsuarioWPF.UnidadeUsuario == _unidadeGEALC)
                    {
                        if (ViewModel.Malote.CO_UNIDADE == null || ViewModel.Malote.CO_UNIDADE == Usuario.UsuarioWPF.UnidadeUsuario)
                        {
                            return true;
                        }
                    }
                }
                if (ViewModel.Malote.CO_UNIDADE != null)
                {
                    if (ViewModel.Malote.CO_UNIDADE == Usuario.UsuarioWPF.UnidadeUsuario
                        && (ViewModel.Malote.ST_SITUACAO == SituacaoMalote.É_ENVIADO.ToStringValue()
                        || ViewModel.Malote.ST_SITUACAO == SituacaoMalote.GEALC_DISTRIBUIDO.ToStringValue()))
                    {
                        return true;
                    }
                    else if (ViewModel.Malote.CO_UNIDADE != null && ViewModel.Malote.CO_UNIDADE != Usuario.UsuarioWPF.UnidadeUsuario)
                    {
                        txtErro.Text = "O envelope não pertence a sua unidade!";
                        return false;
                    }
                    else
                    {
                        if (ViewModel.Malote.ST_SITUACAO == SituacaoMalote.GEALC_ENVIADO.ToStringValue()
                       || ViewModel.Malote.ST_SITUACAO == SituacaoMalote.GOVERNADORIA_ENVIADO.ToStringValue())
                            txtErro.Text = "O envelope já foi enviado!";

                        if (ViewModel.Malote.ST_SITUACAO == SituacaoMalote.ENVIADO.ToStringValue())
                            txtErro.Text = "O envelope não foi distribuído!";
                        return false;
                    }
                }
                else
                {
                    // Envelopes without a unit are judged by the origin unit of their shipment
                    // record. No shipment record means no editing.
                    if (ViewModel.Malote.TB_MALOTE_ENVIO == null)
                    {
                        return false;
                    }
                    if (ViewModel.Malote.TB_MALOTE_ENVIO.CO_UNID_ORIGEM == Usuario.UsuarioWPF.UnidadeUsuario)
                    {
                        if (ViewModel.Malote.ST_SITUACAO == SituacaoMalote.É_ENVIADO.ToStringValue()
                            || ViewModel.Malote.ST_SITUACAO == SituacaoMalote.GEALC_DISTRIBUIDO.ToStringValue())
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            set
            {
                _isEdit = value;
            }
        }
        private ICommand LimparCmd;
        private bool _isEdit;

        /// <summary>
        /// Runs a lookup with whatever number is currently in the text box each time the tab is
        /// defined.
        /// </summary>
        public override void DefineTab(object parameter)
        {
            base.DefineTab(parameter);
            Localizar();
        }

        private void SalvarCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            // The success flow runs only when the save raised no error and an envelope is still
            // loaded. BeginInvoke queues the prompt on the UI thread after this handler returns.
            if (ViewModel.Malote != null && e.Error == null)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    MensagemSucesso();
                }));
            }

        }

        /// <summary>
        /// When enabling, it overwrites txtErro with the success text. When disabling, it only
        /// turns the text red, so any message already written (for example by IsEdit) stays
        /// visible.
        /// </summary>
        private void HabilitarGrouBox(bool isHabilitar)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                gbxDesc.IsEnabled = isHabilitar;
                gbxEditar.IsEnabled = isHabilitar;
                gbxUnidadeDestino.IsEnabled = isHabilitar;
                gbxUnidadeOrigem.IsEnabled = isHabilitar;
                if (isHabilitar)
                {
                    txtErro.Text = "Envelope Encontrado com sucesso";
                    txtErro.Foreground = System.Windows.Media.Brushes.Green;
                }
                else
                {
                    txtErro.Foreground = System.Windows.Media.Brushes.Red;
                }
            }));
        }

        private void btnLocalizar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Localizar();
        }

        private void btnBuscarDocPac_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The nullable checkbox value is passed as is and tells the search whether to warn
            // when nothing is found.
            if (ViewModel.NrDocPac != null)
            {
                bool? exibirMsgAvisoNaoEncontrado = chkApresentarMensagem.IsChecked;
                ViewModel.btnBuscarDocPac(exibirMsgAvisoNaoEncontrado);
                // The prefix check ignores case: "dc…" switches to the first tab and "PC…" to the
                // third. Any other prefix leaves the tab unchanged.
                if (ViewModel.NrDocPac.ToUpper().StartsWith("DC"))
                {
                    tabControl.SelectedIndex = 0;
                }
                else if (ViewModel.NrDocPac.ToUpper().StartsWith("PC"))
                {
                    tabControl.SelectedIndex = 2;
                }
                // Cleared after every search so the next entry starts empty.
                ViewModel.NrDocPac = null;
            }
        }

        /// <summary>
        /// Reads ViewModel.Malote straight after executing LocalizarCmd, so the outcome depends on
        /// what Malote holds when Execute returns. A found envelope is unlocked only if IsEdit
        /// allows it.
        /// </summary>
        public void Localizar()
        {
            ViewModel.LocalizarCmd.Execute(txtNrMalote.Text);
            if (ViewModel.Malote != null)
            {
                HabilitarGrouBox(IsEdit);
            }
            else
            {
                txtErro.Text = "Envelope não encontrado na base de dados.";
                txtErro.Foreground = System.Windows.Media.Brushes.Red;
                HabilitarGrouBox(false);
            }
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            txtNrMalote.Focus();
        }

        private void btnSalvar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both checks run before the busy indicator is shown. An early return therefore never
            // leaves the screen marked busy.
            if (unidadeDestino.Unidade == null)
            {
                MessageBox.Show("Para salvar é necessário escolher uma unidade!", "Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            ViewModel.UnidadeDestino = unidadeDestino.Unidade;
            if (ViewModel.MaloteItens.Count() == 0)
            {
                MessageBox.Show("Não é possível preparar um enveloper vazio!", "Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            busyIndicator1.IsBusy = true;
            ViewModel.SalvarCmd.Execute(null);

        }

        /// <summary>
        /// Any exception during printing is reported through the aggregator's MessageEvent instead
        /// of escaping. The form is cleared afterwards whether the user answered Yes, No, or
        /// printing failed.
        /// </summary>
        private void MensagemSucesso()
        {
            try
            {
                if (MessageBox.Show("Deseja imprimir etiqueta?", "Envelope", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    Impressao.ImprimirEtiquetaMalote(ViewModel.Malote);

                }
            }
            catch
            {
                MessageEventArgs args = new MessageEventArgs("Não foi possível imprimir a etiqueta. Verifique o status da impressora!", TipoBotao.OK, TipoInformacao.ERRO);
                ViewModel.EventAggregator.GetEvent<MessageEvent>().Publish(args);
            }

            Limpar();
        }

        /// <summary>
        /// Resets the view-model state that the lookup and save depend on. MaloteItens is replaced
        /// with a new collection rather than emptied.
        /// </summary>
        private void Limpar()
        {
            txtNrMalote.Focus();
            txtErro.Text = "Informe o número do envelope";
            txtNrMalote.Text = string.Empty;
            ViewModel.Malote = null;
            ViewModel.Descricao = string.Empty;
            ViewModel.EmpresaDestino = null;
            ViewModel.MaloteItens = new System.Collections.ObjectModel.ObservableCollection<TB_MALOTE_ITENS>();
            HabilitarGrouBox(false);
        }

        private void txtNrMalote_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            // Only Enter with at least three characters triggers a lookup; a two-character entry
            // is ignored. For example, "0212345" passes because it starts with "02", while
            // "0312345" is rejected with a message.
            if (e.Key == Key.Return && txtNrMalote.Text.Count() > 2)
            {
                string inicio = txtNrMalote.Text.Substring(0, 2);
                if (inicio != "01" && inicio != "02")
                {
                    MessageBox.Show("O número do envelope deve começar com o tipo 01 ou 02.", "Malote", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                Localizar();
            }
        }

        #region txtNrItemAdd_KeyUp

        private void txtNrItemAdd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Reuses the search button handler with null arguments; that handler reads neither
                // of them.
                btnBuscarDocPac_Click(null, null);
            }
        }

        #endregion txtNrItemAdd_KeyUp

        #region btnAddItem_Click
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            return;
        }

        private void btnAddItem_Click(object sender, RoutedEventArgs e)
        {
            nmChild.Show();
            // Focus is deferred to ContextIdle so the child window has been shown and laid out
            // before the description box gets focus.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => txtDescItem.Focus()));
        }

        private void btnFindDoc_Click(object sender, RoutedEventArgs e)
        {
            chwConsultaDoc.Show();
            consUnifView.ViewModel.CanSelectDocument = true; //Habilitar a seleção de documentos na janela de Consulta Unificada.
        }

        private void btnAddDocTeste_Click(object sender, RoutedEventArgs e)
        {
            chwDocNew.Show();
            ViewModel.ExibeJanelaCadastroDocumento = true;
            //desativar
            viewDocNew.EnableCheckBoxNewDocument = false;

            //Configurar largura e altura da janela, baseado no Layout da página; Caso não for respeitado, haverá problemas no redimensionamento da janela;
            chwDocNew.Width = this.ActualWidth;
            chwDocNew.Height = this.ActualHeight;
        }

        private void chwTipoDoc_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Marks the registration window as hidden in the view model, since the close itself is
            // cancelled.
            e.Cancel = true; //Manter a janela aberta mesmo após o fechamento;
            ViewModel.ExibeJanelaCadastroDocumento = false;
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            Limpar();
        }

        private void btnAddPacote_Click(object sender, RoutedEventArgs e)
        {
            // Clears the previous package number so each opening of the package window starts
            // blank.
            txtNuPacote.Text = string.Empty;
            chwTransPacote.Show();
        }

        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtNuPacote.Text))
            {
                MessageBox.Show("Não foi informado um número de pacote.", "Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            chwTransPacote.Close();
            // The window closes before the group is inserted. The view model's ExibirAlerta flag,
            // set to true in the constructor, controls whether alerts are shown.
            ViewModel.GrupoGrid.ViewModel.InsereGrupo(txtNuPacote.Text, ViewModel.ExibirAlerta);
        }

        private void txtNuPacote_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void chwConsultaDoc_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empties both the document search and the full-text search, so reopening the window
            // shows no earlier results.
            consUnifView.ViewModel.ConsultaDocumento.btnLimpar_Click(null, null);
            consUnifView.ViewModel.ConsultaFullText.btnLimpar_Click(null, null);
        }

        private void btnSalvarItem_Click(object sender, RoutedEventArgs e)
        {
            // Adds the item through the view model, then closes the item window regardless of the
            // outcome.
            ViewModel.AdicionarItemCmd.Execute(null);
            nmChild.Close();
        }

        #endregion btnAddItem_Click


    }
}
