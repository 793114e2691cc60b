/*
 * Backs the integration tab of a document. Each search command clears the other search numbers and
 * assigns a new integration object to the inherited DocumentIntegration. The four search kinds are
 * sinistro, Sivpf proposal, SCPJUD and consórcio, and ExtrairMetasPdf assigns a Kiprev integration
 * built from PdfText. On DocumentIntegrationChanged, a BackgroundWorker marshals the integration's
 * DoWork back to the UI dispatcher after hooking its Error event. Consórcio errors open a message
 * box; all other errors are republished through the event aggregator. When a Kiprev integration
 * completes, its company and unit go to the parent InfoBasicViewModel and the current file is
 * saved. EscreverProposta stamps text from a stored Kiprev report onto a PDF and saves it through
 * the parent's DocNew view model.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using iTextSharp.text.pdf;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Integration;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.Corporativo.ServiceClient.IntegracaoService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.PropostaService;
using WelvoZo.Corporativo.ServiceClient.SinistroService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using WelvoZo.Util.Extensions;
using WelvoZo.Corporativo.ServiceClient.SetipAutomationService;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// NonShared creation gives each import its own instance with its own command objects and event
    /// subscriptions.
    /// </summary>
    [Export(typeof(IntegracaoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class IntegracaoViewModel : DocNewViewModelBase
    {
        #region Propriedades

        IRegionManager _regionManager;
        private readonly IEmpresaService _empresaService;
        private readonly IUsuarioService _usuarioService;
        private readonly IPropostaService _propostaService;
        private readonly IImagemRejeitadaService _imgRejeitadaService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IProdutoService _produtoService;
        private readonly IDocumentoService _documentoService;
        private readonly ISinistroResidencialService _sinistroService;
        private readonly IIntegracaoService _integracaoService;
        private readonly ISetipAutomationContract _setipAutomationService;
        /// <summary>
        /// Defaults to true; only the ImprimeProposta property reads and writes it here.
        /// </summary>
        bool _imprimeProposta = true;
        private bool _isBusy;
        /// <summary>
        /// Each search command clears the other three numbers, so at most one of these four keeps
        /// the value the user searched with.
        /// </summary>
        private long? _numeroSinistro;
        private long? _numeroProposta;
        private string _numeroScpjud;
        private string _numeroConsorcio;

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }
        public bool ImprimeProposta
        {
            get { return _imprimeProposta; }
            set
            {
                _imprimeProposta = value;
                RaisePropertyChanged(() => ImprimeProposta);
            }
        }

        /// <summary>
        /// Gets or sets the numero sinistro.
        /// </summary>
        /// <value>
        /// The numero sinistro.
        /// </value>
        public long? NumeroSinistro
        {
            get
            {
                return _numeroSinistro;
            }
            set
            {
                _numeroSinistro = value;

                RaisePropertyChanged(() => NumeroSinistro);
            }
        }

        /// <summary>
        /// Gets or sets the numero proposta sivpf.
        /// </summary>
        /// <value>
        /// The numero proposta sivpf.
        /// </value>
        public long? NumeroProposta
        {
            get
            {
                return _numeroProposta;
            }
            set
            {
                _numeroProposta = value;

                RaisePropertyChanged(() => NumeroProposta);
            }
        }

        /// <summary>
        /// Gets or sets the numero scpjud.
        /// </summary>
        /// <value>
        /// The numero scpjud.
        /// </value>
        public string NumeroScpjud
        {
            get
            {
                return _numeroScpjud;
            }
            set
            {
                _numeroScpjud = value;

                RaisePropertyChanged(() => NumeroScpjud);
            }
        }

        /// <summary>
        /// Gets or sets the numero consorcio.
        /// </summary>
        /// <value>
        /// The numero consorcio.
        /// </value>
        public string NumeroConsorcio
        {
            get
            {
                return _numeroConsorcio;
            }
            set
            {
                _numeroConsorcio = value;

                RaisePropertyChanged(() => NumeroConsorcio);
            }
        }

        /// <summary>
        /// PdfText goes to KiprevIntegration as its filter and to iTextSharp's PdfReader
        /// constructor, which opens the string as the source PDF.
        /// </summary>
        private string _pdfText;
        private TA_DOCUMENTO_ARQUIVO _arquivo;
        private TA_DOCUMENTO_ARQUIVO _relatorioKiprev;

        /// <summary>
        /// These three properties raise no change notification, so bindings do not see changes made
        /// in code.
        /// </summary>
        public string PdfText
        {
            get { return _pdfText; }
            set { _pdfText = value; }
        }

        public TA_DOCUMENTO_ARQUIVO Arquivo
        {
            get { return _arquivo; }
            set { _arquivo = value; }
        }

        public TA_DOCUMENTO_ARQUIVO RelatorioKiprev
        {
            get { return _relatorioKiprev; }
            set { _relatorioKiprev = value; }
        }

        /// <summary>
        /// Each command is assigned once in RegistrarCommands and wraps one private method with no
        /// CanExecute check.
        /// </summary>
        public ICommand PesquisarSinistroCmd { get; set; }
        public ICommand PesquisarSivpfCmd { get; set; }
        public ICommand PesquisarScpjudCmd { get; set; }
        public ICommand PesquisarConsorcioCmd { get; set; }
        public ICommand ExtraiMetasKiprevCmd { get; set; }
        public ICommand EscreverPropostaCmd { get; set; }
        public ICommand SalvarArquivoCmd { get; set; }
        public ICommand SalvarArquivoPropostaCmd { get; set; }
        public ICommand VerificarRelatorioKiprevCmd { get; set; }

        #endregion

        /// <summary>
        /// Inicializa uma nova instancia da classe <see cref="IntegracaoViewModel" />.
        /// </summary>
        [ImportingConstructor]
        public IntegracaoViewModel(
            IDocumentoService documentoService,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IEmpresaService empresaService,
            IPropostaService propostaService,
            IProdutoService produtoService,
            IUsuarioService usuarioService,
            IImagemRejeitadaService imgRejeitadaService,
            ISinistroResidencialService sinistroService,
            IIntegracaoService integracaoService,
            ISetipAutomationContract setipAutomationService)
        {
            _regionManager = regionManager;
            _empresaService = empresaService;
            _usuarioService = usuarioService;
            _eventAggregator = eventAggregator;
            _imgRejeitadaService = imgRejeitadaService;
            _propostaService = propostaService;
            _produtoService = produtoService;
            _documentoService = documentoService;
            _sinistroService = sinistroService;
            _integracaoService = integracaoService;
            _setipAutomationService = setipAutomationService;

            // The commands exist before the integration events are subscribed.
            RegistrarCommands();

            DocumentIntegrationChanged += IntegracaoViewModel_DocumentIntegrationChanged;
            DocumentIntegrationWorkCompleted += IntegracaoViewModel_DocumentIntegrationWorkCompleted;
        }


        void IntegracaoViewModel_DocumentIntegrationWorkCompleted(object sender, EventArgs e)
        {
            // Matches only when the runtime type's simple name is exactly KiprevIntegration, so a
            // subclass with another name is not treated as Kiprev. The casts below also require
            // the parent to be an InfoBasicViewModel.
            if (DocumentIntegration.GetType().Name == "KiprevIntegration")
            {
                ((InfoBasicViewModel)ParentViewModel).Empresa = ((KiprevIntegration)DocumentIntegration).Empresa;
                ((InfoBasicViewModel)ParentViewModel).Unidade = ((KiprevIntegration)DocumentIntegration).Unidade;
                // SalvarArquivo does nothing when Arquivo is null.
                SalvarArquivo();
            }
        }

        void IntegracaoViewModel_DocumentIntegrationChanged(object sender, EventArgs e)
        {
            CarregaWork();
        }

        private void CarregaWork()
        {
            // A new worker is created for each change. IsBusy is raised inside DoWork rather than
            // before the worker starts.
            BackgroundWorker bWorker = new BackgroundWorker();
            bWorker.DoWork += new DoWorkEventHandler(bWorker_DoWork);
            bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWorker_RunWorkerCompleted);
            bWorker.RunWorkerAsync();
        }

        void DocumentIntegration_Error(object sender, MessageEventArgs e)
        {
            // Clearing DocumentIntegration means a later OtherIntegrations call does nothing until
            // a new search assigns another integration.
            IsBusy = false;
            DocumentIntegration = null;

            var integrationSender = sender as DefaultIntegration;

            //Verifica se eh o erro da integração de consórcio
            if (integrationSender != null && integrationSender.TipoIntegracao == TipoIntegração.Consorcio)
            {
                MessageBoxImage image;
                // Maps the message type to an icon: Error to Hand, Question to Question,
                // Information to Asterisk, and anything else to None.
                switch (e.TipoInformacao)
                {
                    case TipoInformacao.Error:
                        {
                            image = MessageBoxImage.Hand;
                            break;
                        }
                    case TipoInformacao.Question:
                        {
                            image = MessageBoxImage.Question;
                            break;
                        }
                    case TipoInformacao.Information:
                        {
                            image = MessageBoxImage.Asterisk;
                            break;
                        }
                    default:
                        {
                            image = MessageBoxImage.None;
                            break;
                        }
                }

                MessageBoxButton button;
                // Only YesNo yields two buttons; every other value falls back to OK.
                switch (e.TipoBotao)
                {
                    case TipoBotao.OK:
                        {
                            button = MessageBoxButton.OK;
                            break;
                        }

                    case TipoBotao.YesNo:
                        {
                            button = MessageBoxButton.YesNo;
                            break;
                        }
                    default:
                        {
                            button = MessageBoxButton.OK;
                            break;
                        }
                }

                // With OK the result can never be Yes. Example: TipoBotao YesNo and the user
                // clicks Yes, so the parent switches to tab index 1.
                if (Microsoft.Windows.Controls.MessageBox.Show(Application.Current.MainWindow, e.Message, "Documento", button, image) == MessageBoxResult.Yes)
                {
                    this.ParentViewModel.TabSelectedIndex = 1;
                }
            }
            else
            {
                //Publica a mensagem normal
                _eventAggregator.GetEvent<MessageEvent>().Publish(e);
            }
        }

        #region Métodos

        private void RegistrarCommands()
        {
            this.PesquisarSinistroCmd = new DelegateCommand(this.PesquisarSinistro);
            this.PesquisarSivpfCmd = new DelegateCommand(this.PesquisarSivpf);
            this.PesquisarScpjudCmd = new DelegateCommand(this.PesquisarSCPJUD);
            this.PesquisarConsorcioCmd = new DelegateCommand(this.PesquisarConsorcio);
            this.ExtraiMetasKiprevCmd = new DelegateCommand(this.ExtrairMetasPdf);
            this.EscreverPropostaCmd = new DelegateCommand(this.EscreverProposta);
            this.SalvarArquivoCmd = new DelegateCommand(this.SalvarArquivo);
            this.SalvarArquivoPropostaCmd = new DelegateCommand(this.SalvarArquivoProposta);
            this.VerificarRelatorioKiprevCmd = new DelegateCommand(this.VerificarRelatorioKiprev);
        }

        /// <summary>
        /// Clears the other numbers, then replaces DocumentIntegration with a sinistro search on
        /// NumeroSinistro. NumeroSinistro may be null when nothing was typed.
        /// </summary>
        private void PesquisarSinistro()
        {
            this.NumeroProposta = null;
            this.NumeroScpjud = null;
            this.NumeroConsorcio = null;

            DocumentIntegration = new SinistroIntegration(_produtoService, _propostaService, _documentoService, _sinistroService, this._setipAutomationService)
            {
                FilterObject = this.NumeroSinistro,
            };
        }

        private void PesquisarSivpf()
        {
            this.NumeroSinistro = null;
            this.NumeroScpjud = null;
            this.NumeroConsorcio = null;

            // Proposal searches use the image-rejection and company services instead of the
            // document and sinistro services.
            DocumentIntegration = new PropostaIntegration(_produtoService, _propostaService, _imgRejeitadaService, _empresaService)
            {
                FilterObject = this.NumeroProposta,
            };
        }

        private void PesquisarSCPJUD()
        {
            this.NumeroSinistro = null;
            this.NumeroProposta = null;
            this.NumeroConsorcio = null;

            // Same class as the consórcio search; only FilterObject and TipoIntegracao differ.
            DocumentIntegration = new DefaultIntegration(_produtoService, _integracaoService, _documentoService)
            {
                FilterObject = this.NumeroScpjud,
                TipoIntegracao = TipoIntegração.SCPJUD,
            };
        }

        private void PesquisarConsorcio()
        {
            this.NumeroSinistro = null;
            this.NumeroProposta = null;
            this.NumeroScpjud = null;

            DocumentIntegration = new DefaultIntegration(_produtoService, _integracaoService, _documentoService)
            {
                FilterObject = this.NumeroConsorcio,
                TipoIntegracao = TipoIntegração.Consorcio,
            };
        }

        void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set on the worker thread. The completed handler clears it but does not read e.Error,
            // so a failure in DoWork only ends the busy state.
            IsBusy = true;
            OtherIntegrations();
        }

        void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsBusy = false;
        }

        /// <summary>
        /// Does nothing while DocumentIntegration is null, for example right after
        /// DocumentIntegration_Error has cleared it.
        /// </summary>
        public void OtherIntegrations()
        {
            if (DocumentIntegration != null)
            {
                Importar();
            }
        }

        void Importar()
        {
            // The handler hookup and DoWork are sent back to the UI dispatcher. The integration
            // then runs on the UI thread, even though this method is called from the background
            // worker. Invoke waits for the dispatched work, so the worker clears IsBusy only after
            // DoWork itself has run.
            Application.Current.Dispatcher.Invoke(new Action(() 
            => 
            {                
                // The handler is added on every call. Running OtherIntegrations twice on the same
                // integration object subscribes DocumentIntegration_Error twice.
                DocumentIntegration.Error += DocumentIntegration_Error;
                DocumentIntegration.DoWork();
            }));
        }

        private void ExtrairMetasPdf()
        {
            // Uses the document's CO_PROTIPODOC and the PdfText value. The completion handler
            // relies on this object's runtime type to save the file.
            DocumentIntegration = new KiprevIntegration(_empresaService, _produtoService)
                                    {
                                        CoProTipoDoc = Documento.CO_PROTIPODOC,
                                        FilterObject = PdfText
                                    };
        }

        private void EscreverProposta()
        {
            // Reads the source PDF from the PdfText path. Only page 1 is stamped below.
            PdfReader pdfReader = new PdfReader(PdfText);
            string text;

            using (MemoryStream ms = new MemoryStream())
            {
                using (PdfStamper pdfStamper = new PdfStamper(pdfReader, ms))
                {
                    // The position is measured from the bottom-left corner of page 1: 110 points
                    // below the top and 125 points in from the right. For a 595 x 842 page this
                    // gives dX = 470 and dY = 732.
                    float dY = pdfReader.GetPageSize(1).Height - 110;
                    float dX = pdfReader.GetPageSize(1).Width - 125;

                    PdfContentByte cb = pdfStamper.GetOverContent(1);
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                    // Uses a built-in font with CP1250 encoding and without embedding (the false
                    // argument).
                    BaseFont font = BaseFont.CreateFont("Times-Roman", BaseFont.CP1250, false);
                    if (RelatorioKiprev != null)
                    {
                        // Strips the marker that SalvarArquivo appends. Example: "12345 relatório
                        // KIPREV" becomes "12345". RelatorioKiprev is null until
                        // VerificarRelatorioKiprev finds a match, and then the text is empty.
                        text = RelatorioKiprev.DS_DESCRICAO.Replace("relatório KIPREV", "").Trim();
                    }
                    else
                    {
                        text = string.Empty;
                    }
                    // The text is drawn at a font size of 1 point at the position computed above.
                    cb.SetFontAndSize(font, 1f);
                    iTextSharp.text.pdf.ColumnText.ShowTextAligned(cb, iTextSharp.text.Element.ALIGN_TOP, new iTextSharp.text.Phrase(text), dX, dY, 0);
                }

                // Built after the stamper is disposed, because disposing it writes the stamped PDF
                // into ms. MemoryStream.ToArray still returns the bytes if the stamper closed the
                // stream. Example description: "12345 Proposta".
                Arquivo = new TA_DOCUMENTO_ARQUIVO()
                {
                    DS_EXTENSAO = "pdf",
                    BB_ARQUIVO = ms.ToArray(),
                    DS_DESCRICAO = text + " Proposta",
                    ST_ATIVO = true
                };

                ((InfoBasicViewModel)(ParentViewModel)).ParentViewModelDocNew.SalvarArquivoIntegracao(Arquivo);
            }
        }

        /// <summary>
        /// Saves whatever Arquivo holds at that moment, without modifying it.
        /// </summary>
        private void SalvarArquivoProposta()
        {
            ((InfoBasicViewModel)(ParentViewModel)).ParentViewModelDocNew.SalvarArquivoIntegracao(Arquivo);
        }

        private void SalvarArquivo()
        {
            // Casts DocumentIntegration to KiprevIntegration, so this path only fits the Kiprev
            // completion case. Example: NumeroProposta 12345 gives "12345 relatório KIPREV", the
            // marker that VerificarRelatorioKiprev searches for.
            if (Arquivo != null)
            {
                Arquivo.DS_DESCRICAO = ((KiprevIntegration)DocumentIntegration).NumeroProposta + " relatório KIPREV";
                ((InfoBasicViewModel)(ParentViewModel)).ParentViewModelDocNew.SalvarArquivoIntegracao(Arquivo);
            }
        }

        private void VerificarRelatorioKiprev()
        {
            // Takes the first file in the parent's list whose description contains the marker, or
            // null when none does. That result decides the text EscreverProposta stamps.
            RelatorioKiprev = ((InfoBasicViewModel)(ParentViewModel)).ParentViewModelDocNew.ArquivoViewModel.Arquivos
                                .Where(n => n.DS_DESCRICAO.Contains("relatório KIPREV")).FirstOrDefault();
        }
        #endregion
    }
}
