/*
 * Provides a WPF toolbar of document actions that passes clicks to a ToolsButtonViewModel and
 * tells ancestor elements when long-running work starts and ends. Each new Documento value is
 * copied into the view model, and three boolean properties decide, when the control loads, which
 * optional buttons are shown. Clicks that start background work raise the bubbling Busy event
 * first, and the completion handler hooked onto four view model commands raises NotBusy. Actions
 * that open, trace, print or classify a document first check the loaded document's access
 * permission. Documents that have a file but no image are offered the file instead of the viewer
 * or PDF.
 */
using WelvoZo.Corporativo.Controls.ViewModels;
using WelvoZo.Corporativo.POCO;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WelvoZo.Corporativo.Controls.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ToolsButtonView : UserControl
    {

        /// <summary>
        /// Bubbles upward from this control, so a host window or container can react to it. It is
        /// raised before the details, add-image, PDF and classifier actions start.
        /// </summary>
        public static readonly RoutedEvent ToolsButtonBusyEvent =
            EventManager.RegisterRoutedEvent("ToolsButtonBusy", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(ToolsButtonView));

        /// <summary>
        /// Carries no data about which command finished or whether it succeeded, so listeners can
        /// only pair it with an earlier Busy.
        /// </summary>
        public static readonly RoutedEvent ToolsButtonNotBusyEvent =
            EventManager.RegisterRoutedEvent("ToolsButtonNotBusy", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(ToolsButtonView));

        
        /// <summary>
        /// Raised by the Alterar Metas button with no view model call, so all work for that button
        /// is left to whichever ancestor handles the event.
        /// </summary>
        public static readonly RoutedEvent ToolsButtonAlterarMetasEvent =
            EventManager.RegisterRoutedEvent("ToolsButtonAlterarMetas", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(ToolsButtonView));

        /// <summary>
        /// Values flow one way into the view model through OnDocumentoChanged; the getter reads the
        /// dependency property, not the view model's copy.
        /// </summary>
        public static readonly DependencyProperty DocumentoProperty =
            DependencyProperty.Register("Documento", typeof(TB_DOCUMENTOS),
             typeof(ToolsButtonView), new PropertyMetadata(OnDocumentoChanged));
        /// <summary>
        /// These three flags are registered without metadata, so they default to false and their
        /// buttons stay collapsed unless a host sets them to true before Loaded.
        /// </summary>
        public static readonly DependencyProperty TipificadorProperty =
            DependencyProperty.Register("TipificadorVisible", typeof(bool), typeof(ToolsButtonView));
        public static readonly DependencyProperty ChecklistProperty =
            DependencyProperty.Register("ChecklistVisible", typeof(bool), typeof(ToolsButtonView));
        public static readonly DependencyProperty EditMetadadoProperty =
            DependencyProperty.Register("EditMetadadoVisible", typeof(bool), typeof(ToolsButtonView));
        public ToolsButtonViewModel _viewModel;
        /// <summary>
        /// Read from the ProdutosEtiquetaMinuta app setting as each instance is created, before the
        /// constructor body; a missing or non-numeric setting makes construction throw.
        /// </summary>
        private short _coProdutoMinuta = short.Parse(ConfigurationManager.AppSettings["ProdutosEtiquetaMinuta"].ToString());
        private ScaleTransform st = new ScaleTransform();

        /// <summary>
        /// CLR wrappers let XAML and code attach handlers to the routed events by name.
        /// </summary>
        public event RoutedEventHandler ToolsButtonBusy
        {
            add { AddHandler(ToolsButtonBusyEvent, value); }
            remove { RemoveHandler(ToolsButtonBusyEvent, value); }
        }

        public event RoutedEventHandler ToolsButtonNotBusy
        {
            add { AddHandler(ToolsButtonNotBusyEvent, value); }
            remove { RemoveHandler(ToolsButtonNotBusyEvent, value); }
        }

        public event RoutedEventHandler ToolsButtonAlterarMetas
        {
            add { AddHandler(ToolsButtonAlterarMetasEvent, value); }
            remove { RemoveHandler(ToolsButtonAlterarMetasEvent, value); }
        }
        
        /// <summary>
        /// Runs for each new value, including null, and assigns it straight to the view model's
        /// Documento.
        /// </summary>
        static void OnDocumentoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ToolsButtonView).ViewModel.Documento = (TB_DOCUMENTOS)(e.NewValue);
        }
        public bool TipificadorVisible
        {
            get
            {
                return (bool)(GetValue(TipificadorProperty));
            }
            set
            {
                SetValue(TipificadorProperty, value);
            }
        }
        public bool ChecklistVisible
        {
            get
            {
                return (bool)(GetValue(ChecklistProperty));
            }
            set
            {
                SetValue(ChecklistProperty, value);
            }
        }

        public bool EditMetadadoVisible
        {

            get { return (bool)(GetValue(EditMetadadoProperty)); }
            set
            {
                SetValue(EditMetadadoProperty, value);
            }
        }
        /// <summary>
        /// Resolves the view model through the global service locator, so a locator must be
        /// configured before this runs. InitializeComponent comes first because the buttons and
        /// copy box it creates are used below.
        /// </summary>
        public ToolsButtonView()
        {
            this.InitializeComponent();
            this.ViewModel = (ToolsButtonViewModel)Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance(typeof(ToolsButtonViewModel));

            this.Loaded += ToolsButtonView_Loaded;

            // NotBusy follows a Busy signal only when the action behind it ends in one of these
            // four commands completing.
            ViewModel.BaixarPDFCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            ViewModel.DetalhesDocCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            ViewModel.AbrirTipificadorCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            ViewModel.AdicionarImagemCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            
            // Label printing starts with one copy unless the user changes the box.
            this.nbxQtdCopias.Value = 1;
        }

        /// <summary>
        /// Visibility is applied only here, so changing the flags after Loaded has no effect until
        /// the control loads again.
        /// </summary>
        void ToolsButtonView_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnAbrirTipificador.Visibility = TipificadorVisible ? Visibility.Visible : Visibility.Collapsed;
            this.btnDocAnexo.Visibility = ChecklistVisible ? Visibility.Visible : Visibility.Collapsed;
            this.btnAlterarMetas.Visibility = EditMetadadoVisible ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// This constructor takes the model as given and sets up the same Loaded handler,
        /// completion handlers and copy count as the parameterless constructor.
        /// </summary>
        public ToolsButtonView(ToolsButtonViewModel model)
        {
            this.InitializeComponent();

            // The model must be non-null, since its commands are read just below.
            this.ViewModel = model;

            this.Loaded += ToolsButtonView_Loaded;

            ViewModel.BaixarPDFCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            ViewModel.DetalhesDocCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            ViewModel.AbrirTipificadorCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);
            ViewModel.AdicionarImagemCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BusyCmd_WorkedCompleted);

            this.nbxQtdCopias.Value = 1;
        }

        /// <summary>
        /// Private wrapper over the public _viewModel field; both constructors set it before
        /// hooking the command events.
        /// </summary>
        ToolsButtonViewModel ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = value; }
        }

        public TB_DOCUMENTOS Documento
        {
            get
            {
                return (TB_DOCUMENTOS)GetValue(DocumentoProperty);
            }
            set
            {
                SetValue(DocumentoProperty, value);
            }

        }

        private void btnDocAnexo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AddDocAnexoCmd.Execute(null);
        }

        private void btnDetalhesDoc_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(ToolsButtonBusyEvent);
            this.RaiseEvent(args);

            // Busy is raised before DocumentDetails is called directly rather than through
            // DetalhesDocCmd.Execute, so NotBusy follows only if this call ends in DetalhesDocCmd
            // completing.
            ViewModel.DocumentDetails();
        }
        private void btnAlterarMetas_Click(object sender, RoutedEventArgs e)
        {
            // No permission check or view model call happens here; handling is left to listeners.
            RoutedEventArgs args = new RoutedEventArgs(ToolsButtonAlterarMetasEvent); 
            this.RaiseEvent(args);
        }

        private void btnAddImagem_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(ToolsButtonBusyEvent);
            this.RaiseEvent(args);
            // AdicionarImagemCmd is one of the hooked commands, so its completion ends the busy
            // state.
            ViewModel.AdicionarImagemCmd.Execute(null);
        }

        /// <summary>
        /// Opens the attached file only if the loaded document has one and the user answers Yes; on
        /// No nothing runs, and the caller returns without using the viewer or download.
        /// </summary>
        private void AbrirArquivo()
        {
            //somente para documentos que não possuem imagens, mas possuem arquivo
            if (ViewModel.GetDocumentLoaded().PossuiArquivo
                && Microsoft.Windows.Controls.MessageBox.Show("Este documento não possui imagem, porém existe anexo. Deseja visualizar?", "Protocolo",
                MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                ViewModel.OpenFileCmd.Execute(null);
            }
        }
        private void btnVisualizarDigitalizacao_Click(object sender, RoutedEventArgs e)
        {
            // Example: ST_POSSUI_IMAGEM false with PossuiArquivo true leads to the file prompt and
            // returns; a document with an image always goes to the digitization viewer, even when
            // it also has a file.
            if (!ViewModel.Documento.ST_POSSUI_IMAGEM && ViewModel.GetDocumentLoaded().PossuiArquivo)
            {
                AbrirArquivo();
                return;
            }
            
            ViewModel.VisualizarDigitalizacaoCmd.Execute(null);
        }
        private void btnBaixarPDF_Click(object sender, RoutedEventArgs e)
        {
            // Same routing as the viewer button, checked before Busy so the file prompt never
            // leaves listeners in a busy state.
            if (!ViewModel.Documento.ST_POSSUI_IMAGEM && ViewModel.GetDocumentLoaded().PossuiArquivo)
            {
                AbrirArquivo();
                return;
            }

            // Busy only when the command runs, since its completion is what raises NotBusy.
            RoutedEventArgs args = new RoutedEventArgs(ToolsButtonBusyEvent);
            this.RaiseEvent(args);

            ViewModel.BaixarPDFCmd.Execute(null);                
        }
        private void btnVerTramites_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
                return;


            // A null loaded document is treated like one without permission: the message is shown
            // and the command does not run.
            if (ViewModel.GetDocumentLoaded() == null || !ViewModel.GetDocumentLoaded().PermissaoAcesso)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Você não possui permissão de acesso a este documento!", "Protocolo",
                         MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            ViewModel.PesquisarTramiteCmd.Execute(null);
        }

        private void btnImprimirEtiqueta_Click(object sender, RoutedEventArgs e)
        {
            // Same permission gate as the processing history button; printing raises no Busy
            // event.
            if (ViewModel.GetDocumentLoaded() == null || !ViewModel.GetDocumentLoaded().PermissaoAcesso)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Você não possui permissão de acesso a este documento!", "Protocolo",
                         MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Example: when the view model's product code equals the configured minuta code, the
            // minuta label is printed and the copy count is ignored; otherwise the count from
            // nbxQtdCopias is stored before PrinterDetails is called.
            if (ViewModel.GetCoProduto() == _coProdutoMinuta)
            {
                ViewModel.ImprimirEtiquetaCmd.Execute("minuta");
                return;
            }

            ViewModel.NumeroCopias = (int)nbxQtdCopias.Value;
            ViewModel.PrinterDetails();
        }

        private void btnAbrirTipificador_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.GetDocumentLoaded() == null || !ViewModel.GetDocumentLoaded().PermissaoAcesso)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Você não possui permissão de acesso a este documento!", "Protocolo",
                         MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Busy is raised only after the permission check passes, so a refused request never
            // puts listeners into a busy state.
            RoutedEventArgs args = new RoutedEventArgs(ToolsButtonBusyEvent);
            this.RaiseEvent(args);

            ViewModel.AbrirTipificadorCmd.Execute(null);
        }

        /// <summary>
        /// This is the only place NotBusy is raised, and it runs only when one of the four commands
        /// hooked in the constructors completes. A Busy signal raised before any other action is not
        /// answered from here.
        /// </summary>
        private void BusyCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(ToolsButtonNotBusyEvent);
            this.RaiseEvent(args);
        }
    }
}
