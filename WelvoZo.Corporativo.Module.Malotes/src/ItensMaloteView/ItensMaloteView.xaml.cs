/*
 * Holds three types for the mailbag items screen. GridItensMaloteViewModel keeps an item list and
 * an edit flag, and GridItensMalote shows or closes a confirmation modal when the label-print
 * control raises its events. ItensMaloteView is the code-behind exported to MaloteItensRegion: it
 * turns button clicks, key presses and focus changes into ItensMaloteViewModel commands, adds
 * Yes/No confirmations, and raises Salvo after a save. Searches go from the two text boxes through
 * CarregarGridDocumento into NumeroDocumento and ValorCampoPrincipal, then to
 * PesquisaDocumentoCmd. An empty search instead reloads the full grid through
 * CarregaGridAposPesquisa.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.POCO;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    [Export(typeof(GridItensMaloteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GridItensMaloteViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;         
        /// <summary>
        /// Starts empty, so bindings get an empty grid until ListaItens is assigned.
        /// </summary>
        private ObservableCollection<TB_MALOTE_ITENS> _listaItens = new ObservableCollection<TB_MALOTE_ITENS>();

        private bool _canEdit;

        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                _canEdit = value;
                RaisePropertyChanged(() => CanEdit);
            }
        }

        public ObservableCollection<TB_MALOTE_ITENS> ListaItens 
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
                RaisePropertyChanged(() => ListaItens);
            }
        }

        [ImportingConstructor]
        public GridItensMaloteViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
        }
    }

    public partial class GridItensMalote : CLViewBase<GridItensMaloteViewModel>
    {
        public GridItensMalote()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the document confirmation modal when the label-print control asks for it; the
        /// Close handler below is its counterpart.
        /// </summary>
        private void ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Show();
        }

        private void ucImprimirEtiquetaDoc_CloseModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Close();
        }
    }

    /// <summary>
    /// Lógica interna para ItensMaloteView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "MaloteItensRegion")]
    public partial class ItensMaloteView : CLViewBase<ItensMaloteViewModel>
    {
        /// <summary>
        /// Raised with null event data only after SalvarCmd has been executed from btnSalvar_Click.
        /// </summary>
        public event EventHandler Salvo;
        /// <summary>
        /// Created on the first Loaded and handed to the view model, so the view model can send
        /// focus back to the document number box.
        /// </summary>
        private ICommand _focusNumeroDocumentoCmd;

        public ItensMaloteView()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ItensMaloteView_Loaded);
        }

        private void btnEnviarEmail_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.EnviarEmailCmd.Execute(null);
        }

        private void ItensMaloteView_Loaded(object sender, RoutedEventArgs e)
        {
            // The guard keeps a later Loaded from replacing the command the view model already
            // holds; the focus below still happens every time.
            if (this._focusNumeroDocumentoCmd == null)
            {
                this._focusNumeroDocumentoCmd = new DelegateCommand(this.FocusNumeroDocumento);
                this.ViewModel.FocusNumeroDocumento = this._focusNumeroDocumentoCmd;
            }
            this.txtNumeroDocumento.Focus();
        }

        /// <summary>
        /// One handler serves btnSalvar and at least one other button, told apart by the sender's
        /// Name. For btnSalvar with a divergence, it opens the extDesc window and stops. A click
        /// from the other button closes that window and goes on to save.
        /// </summary>
        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // Clears both search boxes and reloads the unfiltered grid before the divergence
            // checks and the save; it passes null sender and args.
            btnLimpar_Click(null, null);
            if (ViewModel.ExisteDivergencia)
            {
                string strPacoteN = ViewModel.PacotesSemDocAceitos;
                MessageBoxResult msgReult = MessageBoxResult.Yes;

                // msgReult starts as Yes, so the question is asked only when some packages are
                // listed and no Divergencia is set yet; otherwise the flow proceeds as if
                // confirmed.
                if (strPacoteN != string.Empty && ViewModel.Divergencia == null)
                    msgReult = MessageBox.Show("Não houve registro de aceite para nenhum documento do(s) pacotes(s) listados abaixo " + "\n" + strPacoteN + ". " + "\n" + "Confirma a ação?", "Envelope", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (msgReult == MessageBoxResult.Yes)
                {
                    // Divergencia is cleared before extDesc opens, so the window starts with no
                    // divergence text.
                    if ((sender as Button).Name.Equals("btnSalvar"))
                    {
                        ViewModel.Divergencia = null;
                        extDesc.Show();
                        return;
                    }
                    else
                        extDesc.Close();
                }
                else
                    return;
            }
            else
                ViewModel.Divergencia = null;

            // When CanApresentaMensagem is false the save runs without asking; answering No clears
            // Divergencia and nothing is saved.
            if (ViewModel.CanApresentaMensagem)
            {
                if (MessageBox.Show("Tem certeza que deseja finalizar o aceite do envelope?", "Malote", MessageBoxButton.YesNo, MessageBoxImage.Question)
                    == MessageBoxResult.Yes)
                {
                    ViewModel.SalvarCmd.Execute(null);
                    if (Salvo != null)
                        Salvo(this, null);
                }
                else
                    ViewModel.Divergencia = null;
            }
            else
            {
                ViewModel.SalvarCmd.Execute(null);
                if (Salvo != null)
                    Salvo(this, null);
            }
        }

        /// <summary>
        /// Same confirm-then-execute pattern as saving: the question is asked only when
        /// CanApresentaMensagem is true.
        /// </summary>
        private void btnExtravio_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.CanApresentaMensagem)
            {
                if (MessageBox.Show("Tem certeza que deseja extraviar o Malote?", "Malote", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    ViewModel.ExtraviarCmd.Execute(null);
                }
            }
            else
            {
                ViewModel.ExtraviarCmd.Execute(null);
            }
        }

        private void btnVerDivergenciaEncerramento_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink Tag, "D" (divergence) or "E" (closing), selects what the command loads;
            // the window opens only if text came back.
            ViewModel.VerDivergenciaEncerramentoCmd.Execute(((sender as Hyperlink).Tag).ToString());
            if (!string.IsNullOrEmpty(ViewModel.ApresentaDivergenciaEncerramento))
                extApresentaDivergencias.Show();
        }

        private void btnEncaminhar_Click(object sender, RoutedEventArgs e)
        {
            extEncaminharMalote.Show();
        }

        private void btnEncaminharMalote_Click(object sender, RoutedEventArgs e)
        {
            // The unit picked in the selector control is copied into the view model before the
            // command runs, since the command reads UnidadeSelecionada.
            ViewModel.UnidadeSelecionada = controlSelecionarUnidade.Unidade;
            ViewModel.EncaminharMaloteCmd.Execute(null);
        }

        private void controlSelecionarUnidade_UnidadeSelecionadaEvent(object sender, UnidadeEventArgs args)
        {
            // The forward button is enabled only once a unit has been selected.
            btnEncaminharMalote.IsEnabled = true;
        }

        /// <summary>
        /// Also called from btnSalvar_Click with null arguments, so it must not use sender or e.
        /// </summary>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            txtNumeroDocumento.Text = string.Empty;
            txtCampoPrincipal.Text = string.Empty;
            ViewModel.NumeroDocumento = null;
            ViewModel.CarregaGridAposPesquisa();
        }

        private void btnExportExcel_CLick(object sender, RoutedEventArgs e)
        {
            // GerarExcel runs on the calling thread between setting and clearing the busy flag.
            busyIndicator.IsBusy = true;
            ViewModel.GerarExcel();
            busyIndicator.IsBusy = false;
        }

        private void txtCampoPrincipal_KeyUp(object sender, KeyEventArgs e)
        {
            // A Backspace that leaves the box empty, or Enter, triggers the search or reset.
            if ((e.Key == Key.Back && txtCampoPrincipal.Text.Length == 0) || e.Key == Key.Return)
            {
                CarregarGridDocumento();
            }
        }

        private void txtNumeroDocumento_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back && txtNumeroDocumento.Text.Length == 0)
            {
                CarregarGridDocumento();
            }
            // After an Enter search all text is selected, so the next typed number replaces it; a
            // LostFocus afterwards can run the same search again.
            if (e.Key == Key.Return)
            {
                CarregarGridDocumento();
                txtNumeroDocumento.SelectAll();
            }
        }

        private void txtNumeroDocumento_LostFocus(object sender, RoutedEventArgs e)
        {
            CarregarGridDocumento();
        }

        private void txtCampoPrincipal_LostFocus(object sender, RoutedEventArgs e)
        {
            CarregarGridDocumento();
        }

        /// <summary>
        /// Searches when the number has at least two characters or the main field has text.
        /// Otherwise it clears the number and reloads the full grid, so "1" with an empty main
        /// field resets instead of searching. The number is passed through DesformatarNumeroDoc,
        /// and an empty main field is sent as null.
        /// </summary>
        private void CarregarGridDocumento()
        {
            if (txtNumeroDocumento.Text.Length >= 2 || !string.IsNullOrEmpty(txtCampoPrincipal.Text))
            {
                ViewModel.NumeroDocumento = txtNumeroDocumento.Text.DesformatarNumeroDoc();
                ViewModel.ValorCampoPrincipal = !string.IsNullOrEmpty(txtCampoPrincipal.Text) ? txtCampoPrincipal.Text : null;
                ViewModel.PesquisaDocumentoCmd.Execute(null);
                txtNumeroDocumento.SelectionStart = 0;
                txtNumeroDocumento.SelectionLength = txtNumeroDocumento.Text.Length;
            }
            else
            {
                txtNumeroDocumento.Text = string.Empty;
                ViewModel.NumeroDocumento = null;
                ViewModel.CarregaGridAposPesquisa();
            }
        }

        /// <summary>
        /// Focar no campo de número do documento
        /// </summary>
        private void FocusNumeroDocumento()
        {
            // Reuses the Loaded handler with null arguments, which it ignores; since the command
            // already exists, only the focus change takes effect.
            ItensMaloteView_Loaded(null, null);
        }
    }
}
