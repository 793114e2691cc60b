/*
 * Backs the billing tab of a document. When the inherited document changes, it loads the billing
 * data on a BackgroundWorker. The invoice record attached to the document fills the display fields
 * and switches the view between an alert and the fields. The AplicarRegraProduto command takes
 * another path. It reloads the invoice through the document service and points it at the selected
 * product's unit under the product rule. It then saves the invoice and refreshes the shown
 * company, unit, rule and user. Setting UnidadeFaturamento copies the unit to the parent
 * DocNewViewModel, and a non-empty NumeroFatura hides the button bound to ButtonVisibility.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Util.Extensions;
using WelvoZo.Corporativo.Infrastructure.Usuario;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// NonShared creation gives each import its own instance, and each instance adds its own
    /// handler to DocumentoChanged in the constructor.
    /// </summary>
    [Export(typeof(FaturamentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FaturamentoViewModel : DocNewViewModelBase
    {
        #region Propriedades

        IRegionManager _regionManager;
        private readonly IEmpresaService _empresaService;
        private readonly IUsuarioService _usuarioService;
        private readonly IDocumentoService _documentoService;

        /// <summary>
        /// Public field, not a property. It stays null until RegistrarCommands runs in the
        /// constructor.
        /// </summary>
        public ICommand AplicarRegraProdutoCmd;

        public Visibility visibilidadeAlerta { get; set; }

        /// <summary>
        /// Wraps the public auto-property visibilidadeAlerta. Only writes through this wrapper
        /// raise change notification, which is why CarregarFaturamento sets VisibilidadeAlerta and
        /// not the lower-case member.
        /// </summary>
        public Visibility VisibilidadeAlerta
        {
            get { return visibilidadeAlerta; }
            set
            {
                visibilidadeAlerta = value;
                RaisePropertyChanged(() => VisibilidadeAlerta);
            }
        }

        public Visibility visibilidadeCampos { get; set; }

        /// <summary>
        /// Same pattern as VisibilidadeAlerta. Writing visibilidadeCampos directly changes the
        /// value without notifying bindings.
        /// </summary>
        public Visibility VisibilidadeCampos
        {
            get { return visibilidadeCampos; }
            set
            {
                visibilidadeCampos = value;
                RaisePropertyChanged(() => VisibilidadeCampos);
            }
        }

        private string _numeroFatura = string.Empty;
        public string NumeroFatura
        {
            get { return _numeroFatura; }
            set
            {
                _numeroFatura = value;
                // A non-empty number collapses the button. Clearing the number afterwards does not
                // make it visible again; only a direct write to ButtonVisibility does that.
                if (!string.IsNullOrEmpty(_numeroFatura))
                {
                    this.ButtonVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged(() => NumeroFatura);
            }
        }

        private string _dataFaturamento = string.Empty;
        public string DataFaturamento
        {
            get { return _dataFaturamento; }
            set
            {
                _dataFaturamento = value;
                RaisePropertyChanged(() => DataFaturamento);
            }
        }

        /// <summary>
        /// Uses the default value of the Visibility enum, Visible, until NumeroFatura or a caller
        /// changes it.
        /// </summary>
        private Visibility _buttonVisibility;
        public Visibility ButtonVisibility
        {
            get { return _buttonVisibility; }
            set
            {
                _buttonVisibility = value;
                RaisePropertyChanged(() => ButtonVisibility);
            }
        }

        private string _regraFaturamento = string.Empty;
        public string RegraFaturamento
        {
            get { return _regraFaturamento; }
            set
            {
                _regraFaturamento = value;
                RaisePropertyChanged(() => RegraFaturamento);
            }
        }

        private string _usuarioFaturamento = string.Empty;
        public string UsuarioFaturamento
        {
            get { return _usuarioFaturamento; }
            set
            {
                _usuarioFaturamento = value;
                RaisePropertyChanged(() => UsuarioFaturamento);
            }
        }

        /// <summary>
        /// Starts as an empty entity rather than null. Reading UnidadeFaturamento before any load
        /// therefore returns an object with default fields.
        /// </summary>
        private TB_UNIDADE _unidadeFaturamento = new TB_UNIDADE();
        public TB_UNIDADE UnidadeFaturamento
        {
            get { return _unidadeFaturamento; }
            set
            {
                _unidadeFaturamento = value;

                // The parent can still be null when the setter runs before the view model is
                // attached. The cast throws InvalidCastException if the parent is any type other
                // than DocNewViewModel.
                if (base.ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).UnidadeFaturamentoDocumento = _unidadeFaturamento;
                }

                RaisePropertyChanged(() => UnidadeFaturamento);
            }
        }

        private TB_EMPRESA _empresaFaturamento = new TB_EMPRESA();
        public TB_EMPRESA EmpresaFaturamento
        {
            get { return _empresaFaturamento; }
            set
            {
                _empresaFaturamento = value;
                RaisePropertyChanged(() => EmpresaFaturamento);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        /// <summary>
        /// CarregarFaturamento sets this to true only while the loaded invoice has no NU_FATURA, so
        /// the unit stays editable until the invoice is numbered.
        /// </summary>
        private bool _habilitaUnidade;
        public bool HabilitaUnidade
        {
            get { return _habilitaUnidade; }
            set
            {
                _habilitaUnidade = value;
                RaisePropertyChanged(() => HabilitaUnidade);
            }
        }

        private TB_DOCUMENTO_FATURA_NEW _documentoFatura = new TB_DOCUMENTO_FATURA_NEW();
        public TB_DOCUMENTO_FATURA_NEW DocumentoFatura
        {
            get { return _documentoFatura; }
            set
            {
                _documentoFatura = value;
                RaisePropertyChanged(() => DocumentoFatura);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="FaturamentoViewModel"/>.
        /// </summary>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="empresaService">The empresa service.</param>
        /// <param name="usuarioService">The usuario service.</param>
        /// <param name="documentoService">The documento service.</param>
        [ImportingConstructor]
        public FaturamentoViewModel(IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IEmpresaService empresaService,
            IUsuarioService usuarioService,
            IDocumentoService documentoService)
        {
            _regionManager = regionManager;
            _empresaService = empresaService;
            _usuarioService = usuarioService;
            _documentoService = documentoService;

            // Every time the base raises DocumentoChanged, the billing data is reloaded in the
            // background.
            DocumentoChanged += FaturamentoViewModel_DocumentoChanged;

            RegistrarCommands();
        }

        private void RegistrarCommands()
        {
            AplicarRegraProdutoCmd = new DelegateCommand(this.AplicarRegraProduto);
        }

        /// <summary>
        /// Does anything only when no invoice number is shown and a product with a positive
        /// CO_SEQ_PRODUTO is selected. For example, with NumeroFatura "123", or with no product,
        /// the command returns without calling any service.
        /// </summary>
        private void AplicarRegraProduto()
        {
            if (string.IsNullOrEmpty(this.NumeroFatura) && this.Produto != null && this.Produto.CO_SEQ_PRODUTO > 0)
            {
                // The invoice is fetched again from the service rather than taken from
                // Documento.TB_DOCUMENTO_FATURA_NEW. A null result skips both the save and the
                // display refresh.
                DocumentoFatura = _documentoService.LoadInvoice(Documento.CO_SEQ_DOCUMENTO);

                if (DocumentoFatura != null)
                {
                    DocumentoFatura.NU_FATURA = null;
                    // CO_UNIDADE is nullable. .Value throws InvalidOperationException when the
                    // product has no unit, and nothing has been saved at that point.
                    DocumentoFatura.CO_UNIDADE_CUSTO = this.Produto.CO_UNIDADE.Value;
                    DocumentoFatura.CO_USUARIO = (int)UsuarioWPF.GetUser().CodUsuario;
                    DocumentoFatura.ST_REGRA_FATURAMENTO = (byte)WelvoZo.Corporativo.POCO.Enums.RegraFaturamento.Produto;

                    // The save happens before the unit lookup. If CapturarUnidade then throws, the
                    // stored invoice already carries the new unit while the fields still show the
                    // old values.
                    _documentoService.SaveInvoice(DocumentoFatura);

                    TB_UNIDADE unidade = _empresaService.CapturarUnidade(this.Produto.CO_UNIDADE.Value);

                    EmpresaFaturamento = unidade.TB_EMPRESA;
                    // Setting UnidadeFaturamento also pushes the unit to the parent
                    // DocNewViewModel through the property setter.
                    UnidadeFaturamento = unidade;
                    RegraFaturamento = WelvoZo.Corporativo.POCO.Enums.RegraFaturamento.Produto.ToStringValue();
                    UsuarioFaturamento = UsuarioWPF.GetUser().Name;
                    // This runs after SaveInvoice, so it changes only the in-memory
                    // DocumentoFatura. The saved record received the int-cast value set before the
                    // save.
                    DocumentoFatura.CO_USUARIO = UsuarioWPF.GetUser().CodUsuario;
                }
            }
        }



        private void FaturamentoViewModel_DocumentoChanged(object sender, EventArgs e)
        {
            // Set on the calling thread before the worker starts. RunWorkerCompleted clears it
            // whether or not the load failed.
            IsBusy = true;

            BackgroundWorker bWorker = new BackgroundWorker();
            bWorker.DoWork += new DoWorkEventHandler(bWorker_DoWork);
            bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWorker_RunWorkerCompleted);
            bWorker.RunWorkerAsync();
        }

        void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the synchronization context captured by
            // RunWorkerAsync. An exception thrown by CarregarFaturamento arrives here as e.Error
            // and is shown by its message only.
            IsBusy = false;

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. Any exception is captured by the worker rather than
            // thrown to the caller.
            CarregarFaturamento();
        }

        /// <summary>
        /// Fills the fields only for a saved document (CO_SEQ_DOCUMENTO above 0) that has an
        /// invoice record. For example, a new document with sequence 0 takes the else branch: the
        /// alert shows, the fields collapse, and the other properties keep their previous values.
        /// </summary>
        internal void CarregarFaturamento()
        {
            if (this.Documento.CO_SEQ_DOCUMENTO > 0 && this.Documento.TB_DOCUMENTO_FATURA_NEW != null)
            {
                TB_UNIDADE unidade = _empresaService.CapturarUnidade(this.Documento.TB_DOCUMENTO_FATURA_NEW.CO_UNIDADE_CUSTO);

                // A fresh object holds only the date and number. The other columns of the
                // document's invoice record are not copied into DocumentoFatura.
                DocumentoFatura = new TB_DOCUMENTO_FATURA_NEW()
                {
                    DT_FATURAMENTO = this.Documento.TB_DOCUMENTO_FATURA_NEW.DT_FATURAMENTO,
                    NU_FATURA = this.Documento.TB_DOCUMENTO_FATURA_NEW.NU_FATURA
                };

                EmpresaFaturamento = unidade.TB_EMPRESA;
                UnidadeFaturamento = unidade;
                // Example: NU_FATURA null gives true, so the unit can be changed; NU_FATURA 4512
                // gives false.
                this.HabilitaUnidade = (!this.Documento.TB_DOCUMENTO_FATURA_NEW.NU_FATURA.HasValue);
                RegraFaturamento = this.Documento.TB_DOCUMENTO_FATURA_NEW.ST_REGRA_FATURAMENTO.ToEnum<WelvoZo.Corporativo.POCO.Enums.RegraFaturamento>().ToStringValue();
                // Assigned through the property, so a numbered invoice such as 4512 becomes "4512"
                // and collapses the button.
                NumeroFatura = this.Documento.TB_DOCUMENTO_FATURA_NEW.NU_FATURA.HasValue ? this.Documento.TB_DOCUMENTO_FATURA_NEW.NU_FATURA.ToString() : string.Empty;
                // DT_FATURAMENTO is formatted as a two-digit day, a two-digit month and a
                // four-digit year, separated by slashes.
                DataFaturamento = this.Documento.TB_DOCUMENTO_FATURA_NEW.DT_FATURAMENTO.ToString("dd/MM/yyyy");
                // The user name is looked up through the user service only when CO_USUARIO has a
                // value; otherwise the field is empty.
                UsuarioFaturamento = this.Documento.TB_DOCUMENTO_FATURA_NEW.CO_USUARIO.HasValue ? _usuarioService.CapturarUsuarioId(this.Documento.TB_DOCUMENTO_FATURA_NEW.CO_USUARIO.Value).DS_NOME : string.Empty;

                VisibilidadeAlerta = Visibility.Collapsed;
                VisibilidadeCampos = Visibility.Visible;
            }
            else
            {
                VisibilidadeAlerta = Visibility.Visible;
                VisibilidadeCampos = Visibility.Collapsed;
            }
        }

        #endregion
    }
}
