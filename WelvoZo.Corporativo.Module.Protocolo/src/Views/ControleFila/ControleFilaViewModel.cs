/*
 * The view model behind a queue-control screen for envelopes and documents. It opens a sorting
 * queue ("AC") with an envelope capacity, adds envelopes to it and documents to those envelopes,
 * lists the envelopes of the sorting or digitization ("AD") queue page by page, and closes the
 * sorting queue. The constructor reads the queues through IFilaService and then registers the
 * commands. Setting FilaTriagem to a queue starts a three-second DispatcherTimer that refreshes
 * QuantidadeAtual from the envelope service. _isFilaTramite remembers which queue was opened last,
 * so paging and searching reuse it, and the selected MaloteEnvio drives both the document list and
 * AdicionarDocumento. Problems are reported by publishing a MessageEvent through the event
 * aggregator, not by throwing.
 */
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.FilaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Infra = WelvoZo.Corporativo.Infrastructure;
using Commands = WelvoZo.Corporativo.Infrastructure.Command;
using System.Windows;


namespace WelvoZo.Corporativo.Module.Protocolo.Views.ControleFila
{
    /// <summary>
    /// MEF exports the view model as NonShared, so every import gets its own instance, with its own
    /// timer and selections.
    /// </summary>
    [Export(typeof(ControleFilaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ControleFilaViewModel : Infra.Base.CLViewModelBase
    {
        #region Atributos

        /// <summary>
        /// Services arrive through the importing constructor and are never replaced afterwards.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _maloteService;
        private readonly IFilaService _filaService;
        private readonly IDocumentoService _documentoService;
        /// <summary>
        /// Total row count of the queue being shown, filled by the out parameter of
        /// CapturarMalotesFila and copied into PgControl.TotalRegistros.
        /// </summary>
        private int _qtdeTotalGridMalote = 0;

        /// <summary>
        /// Loaded once in the constructor with "SB"; nothing else in this class reloads it.
        /// </summary>
        private ObservableCollection<TB_FILA_PROCESSO> listaFilas;
        private string quantMalotes;
        private TB_FILA_PROCESSO filaTriagem;
        private TB_FILA_PROCESSO filaDigitalizacao;
        private ObservableCollection<TB_MALOTE_ENVIO> listaMalotes;
        private TB_MALOTE_ENVIO maloteEnvio;
        private ObservableCollection<TB_DOCUMENTOS> listaDocumentos;
        private string numMalote;
        private string numDocumento;
        private string quantidadeAtual;
        private string numFila;
        private Boolean isRemove;
        private string qtdMaxima;
        private TB_FILA_PROCESSO filaEspera;
        private Boolean isEnablePagina;
        private int codFilaAtual;
        /// <summary>
        /// True after AbrirFila and false after AbrirFilaDigitalizacao (and false by default), so
        /// Paginar and PesquisarMalote act on the digitization queue until the sorting queue has
        /// been opened.
        /// </summary>
        private Boolean _isFilaTramite;
        /// <summary>
        /// _docPendente and _malPendente hold the document and envelope of the latest Yes/No
        /// question. _mvmResposta is the MessageViewModel that already has the answer handler
        /// attached.
        /// </summary>
        private TB_DOCUMENTOS _docPendente;
        private TB_MALOTE_ENVIO _malPendente;
        private MessageViewModel _mvmResposta;

        /// <summary>
        /// The setter raises no change notification; the value is normally written through the out
        /// argument in AbrirFila and AbrirFilaDigitalizacao.
        /// </summary>
        public int QtdeTotalGridMalote
        {
            get { return _qtdeTotalGridMalote; }
            set { _qtdeTotalGridMalote = value; }
        }
        /// <summary>
        /// Holds the paging state sent to CapturarMalotesFila. After each load it is replaced by a
        /// new instance carrying the total; the setter raises no change notification.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// The services are stored before FilaTriagem is assigned because the FilaTriagem setter
        /// starts the timer, whose tick calls _maloteService.
        /// </summary>
        [ImportingConstructor]
        public ControleFilaViewModel(IMalotesService maloteService,
                                     IFilaService filaService,
                                     IDocumentoService documentoService,
                                     IEventAggregator eventAggregator,
                                     IRegionManager regionManager)
        {
            _maloteService = maloteService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _filaService = filaService;
            _documentoService = documentoService;

            //carrega a lista de filas aberta e em espera
            listaFilas = _filaService.PesquisarFila("SB", null, null);

            //Verifica se tem alguma fila aberta de carga ou de digitalizacao
            FilaTriagem = _filaService.GetFilaAberta("AC");
            // Unlike FilaTriagem, setting this queue starts no timer and sets no capacity.
            FilaDigitalizacao = _filaService.GetFilaAberta("AD");

            // Registration comes last, so PgControl is set to page 1 with 25 rows only after the
            // queues are loaded.
            RegistrarComandos();
        }
        #endregion


        #region Propriedades

        public ObservableCollection<TB_FILA_PROCESSO> ListaFilas {
            get
            {
                return listaFilas;
            }
            set
            {
                listaFilas = value;
                this.RaisePropertyChanged(() => this.ListaFilas);
            }
        }

        public string QuantMalotes
        {
            get
            {
                return quantMalotes;
            }
            set
            {
                quantMalotes = value;
                this.RaisePropertyChanged(() => this.QuantMalotes);
            }
        }

        /// <summary>
        /// A non-null queue starts a refresh timer through IniciarTimer and copies its
        /// NU_QUANTIDADE_MALOTES into QtdMaxima, so QtdMaxima shows the capacity. Null only clears
        /// the field. FinalizarTriagem stops the timer separately, through Dispose.
        /// </summary>
        public TB_FILA_PROCESSO FilaTriagem
        {
            get
            {
                return filaTriagem;
            }
            set
            {
                filaTriagem = value;
                if (filaTriagem != null)
                {
                     IniciarTimer();
                     QtdMaxima = filaTriagem.NU_QUANTIDADE_MALOTES.ToString();
                    
                }
                this.RaisePropertyChanged(() => this.FilaTriagem);
            }
        }

        /// <summary>
        /// Only stores the queue and notifies; AbrirFilaDigitalizacao reads it to choose the queue
        /// to list.
        /// </summary>
        public TB_FILA_PROCESSO FilaDigitalizacao
        {
            get
            {
                return filaDigitalizacao;
            }
            set
            {
                filaDigitalizacao = value;
                
                this.RaisePropertyChanged(() => this.FilaDigitalizacao);
            }
        }

        public ObservableCollection<TB_MALOTE_ENVIO> ListaMalotes
        {
            get
            {
                return listaMalotes;
            }
            set
            {
                listaMalotes = value;
                this.RaisePropertyChanged(() => this.ListaMalotes);
            }
        }

        /// <summary>
        /// A non-null selection reloads the envelope from the service by its number and type, then
        /// rebuilds the document list from the reloaded items. ListaDocumentos is raised explicitly
        /// because ListarDocumentos writes the field, not the property.
        /// </summary>
        public TB_MALOTE_ENVIO MaloteEnvio
        {
            get
            {
                return maloteEnvio;
            }
            set
            {
                maloteEnvio = value;
                if (maloteEnvio != null)
                {
                   // Reads TB_MALOTES from the selected envelope, so the selection must carry that
                   // navigation property.
                   var malote = _maloteService.CapturarMaloteEnvio(maloteEnvio.TB_MALOTES.NU_MALOTE, 
                                                                        maloteEnvio.TB_MALOTES.NU_TIPO_MALOTE);
                   ListarDocumentos(malote.TB_MALOTE_ENVIO);
                   this.RaisePropertyChanged(() => this.ListaDocumentos);
                }
                this.RaisePropertyChanged(() => this.MaloteEnvio);
            }
        }

        /// <summary>
        /// Builds a new collection instead of clearing the old one. Items without a CO_DOCUMENTO
        /// are skipped, so an envelope with three items, one of them without a document, lists two
        /// documents.
        /// </summary>
        private void ListarDocumentos(TB_MALOTE_ENVIO malote)
        {
            listaDocumentos = new ObservableCollection<TB_DOCUMENTOS>();

            var docs = malote.TB_MALOTE_ITENS.Where(doc => doc.CO_DOCUMENTO != null); 

            foreach (var doc in docs)
            {
                listaDocumentos.Add(doc.TB_DOCUMENTOS);
            }
        }

        public ObservableCollection<TB_DOCUMENTOS> ListaDocumentos
        {
            get
            {
                return listaDocumentos;
            }
            set
            {
                listaDocumentos = value;
                this.RaisePropertyChanged(() => this.ListaDocumentos);
            }
        }

        public string NumMalote {
            get
            {
                return numMalote;
            }
            set
            {
                numMalote = value;
                this.RaisePropertyChanged(() => this.NumMalote);
            }
        }

        public string NumDocumento
        {
            get
            {
                return numDocumento;
            }
            set
            {
                numDocumento = value;
                this.RaisePropertyChanged(() => this.NumDocumento);
            }
        }

        public string QuantidadeAtual
        {
            get
            {
                return quantidadeAtual;
            }
            set
            {
                quantidadeAtual = value;
                this.RaisePropertyChanged(() => this.QuantidadeAtual);
            }
        }

        /// <summary>
        /// Only stored and notified in this class.
        /// </summary>
        public string NumFila
        {
            get
            {
                return numFila;
            }
            set
            {
                numFila = value;
                this.RaisePropertyChanged(() => this.NumFila);
            }
        }

        public Boolean IsRemove
        {
            get
            {
                return isRemove;
            }
            set
            {
                isRemove = value;
                this.RaisePropertyChanged(() => this.IsRemove);
            }
        }
        
        public string QtdMaxima
        {
            get
            {
                return qtdMaxima;
            }
            set
            {
                qtdMaxima = value;
                this.RaisePropertyChanged(() => this.QtdMaxima);
            }
        }
        
        /// <summary>
        /// An empty QtdMaxima does nothing. A value that is not a number shows ALERTA_002. A value
        /// below the current count shows ALERTA_003: with QuantidadeAtual "12", a new capacity of
        /// "10" is rejected, while "15" is saved through AtualizarQtdMaxima.
        /// </summary>
        internal void SetQuantMaxima()
        {
            if (!string.IsNullOrEmpty(qtdMaxima))
            {
                int result; 
                if(!Int32.TryParse(qtdMaxima, out result))
                {
                    MessageEventArgs mensagem = new MessageEventArgs(Resources.ALERTA_002, TipoBotao.Ok, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(mensagem);
                    return;
                }

                // Parses quantidadeAtual, which the timer and IniciarTimer keep as the string form
                // of a count.
                if (Int32.Parse(qtdMaxima) < Int32.Parse(quantidadeAtual))
                {
                    MessageEventArgs mensagem = new MessageEventArgs(Resources.ALERTA_003, TipoBotao.Ok, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(mensagem);
                    return;
                }


                _filaService.AtualizarQtdMaxima(filaTriagem.CO_SEQ_FILA, Int32.Parse(qtdMaxima));
                // The queue is re-read so the field holds the saved capacity; if the service
                // returns no open queue, the old object is kept. Writing the field directly
                // bypasses the setter, so no new timer is started and no change is raised.
                filaTriagem = _filaService.GetFilaAberta("AC") ?? filaTriagem;
                
            }
        }
        /// <summary>
        /// Timer holds the refresh timer created by IniciarTimer; Dispose stops it and sets it to
        /// null.
        /// </summary>
        public DispatcherTimer Timer { get; set; }
        public DispatcherTimer TimerFilas { get; set; }

        public TB_FILA_PROCESSO FilaEspera
        {
            get
            {
                return filaEspera;
            }
            set
            {
                filaEspera = value;
                this.RaisePropertyChanged(() => this.FilaEspera);
            }
        }

        public Boolean IsEnablePagina { 
            get
            {
                return isEnablePagina;
            }
            set
            {
                isEnablePagina = value;
                this.RaisePropertyChanged(() => this.IsEnablePagina);
            }
        } 
        #endregion

        #region Commands
        public ICommand CriarFilaCmd { get; set; }
        /// <summary>
        /// The AsyncCommand delegates take and return a string; the methods behind them ignore the
        /// argument and return an empty string.
        /// </summary>
        public Commands.AsyncCommand<string, string> AbrirFilaCmd { get; set; }
        public Commands.AsyncCommand<string, string> AbrirFilaDigitalizacaoCmd { get; set; }
        /// <summary>
        /// Bound to Paginar, which reloads whichever queue was opened last with the current
        /// PgControl page.
        /// </summary>
        public Commands.AsyncCommand<string, string> PaginarDigitalizacaoCmd { get; set; }
        public ICommand AdicionarMaloteCmd { get; set; }
        public ICommand AdicionarDocumeCmd { get; set; }
        public ICommand FinalizarTriagemCmd { get; set; }
        public ICommand RemoverMaloteCmd { get; set; }
        public ICommand RemoverDocumentoCmd { get; set; }
        public ICommand PesquisarMaloteCmd { get; set; }
        /// <summary>
        /// These commands are not assigned in RegistrarComandos. CriarFila calls
        /// NotificarTriagemCmd.Execute with 1 and FinalizarTriagem with 0, so it has to be set
        /// before either of them runs.
        /// </summary>
        internal ICommand NotificarTriagemCmd { get; set; }
        internal ICommand NotificarDigitalCmd { get; set; }
        internal ICommand NotificarStatusCmd { get; set; }
        internal ICommand PaginarCmd { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Wires each command to its method and sets the starting page, page 1 with 25 rows, which
        /// the first AbrirFila or AbrirFilaDigitalizacao call uses.
        /// </summary>
        private void RegistrarComandos()
        {
            CriarFilaCmd = new DelegateCommand(CriarFila);
            AbrirFilaCmd = new Commands.AsyncCommand<string, string>(AbrirFila);
            AbrirFilaDigitalizacaoCmd = new Commands.AsyncCommand<string, string>(AbrirFilaDigitalizacao);
            PaginarDigitalizacaoCmd = new Commands.AsyncCommand<string, string>(Paginar);
            AdicionarMaloteCmd = new DelegateCommand(AdicionarMalote);
            AdicionarDocumeCmd = new DelegateCommand(AdicionarDocumento);
            FinalizarTriagemCmd = new DelegateCommand(FinalizarTriagem);
            RemoverMaloteCmd = new DelegateCommand<object>(RemoverMalote);
            RemoverDocumentoCmd = new DelegateCommand<object>(RemoverDocumento);
            PesquisarMaloteCmd = new DelegateCommand(PesquisarMalote);

            this.PgControl.PaginaAtual = 1;
            this.PgControl.RegistrosPorPagina = 25; 
            
        }

        private void PesquisarMalote()
        {
            // The first two characters of NumMalote are the envelope type and the rest is the
            // envelope number, so "03123" gives type 3 and number 123. A value shorter than two
            // characters, or with non-digits, shows a message instead.
            Byte tipoMalote;
            Int64 numero;
            if (!LerNumMalote(out tipoMalote, out numero))
            {
                return;
            }
            // A result of zero means the queue for the current mode is not open, and ALERTA_004 is
            // shown instead of searching.
            Int32 coFila = 0;

            // The sorting queue is used only if it was the last one opened; otherwise the
            // digitization queue is used.
            if (_isFilaTramite && filaTriagem != null)
            {
                coFila = filaTriagem.CO_SEQ_FILA;
            }
            else if (!_isFilaTramite && filaDigitalizacao != null) {
                coFila = filaDigitalizacao.CO_SEQ_FILA;
            }

            if (coFila == 0)
            {
                MessageEventArgs mensagem = new MessageEventArgs(Resources.ALERTA_004, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(mensagem);
                return;

            }
            Int32 count = 0;
            // Asks for page 1 with one row, so at most one matching envelope replaces the grid's
            // contents. The total count is discarded, so PgControl is left as it was.
            ListaMalotes = _maloteService.CapturarMalotesFila(out count, coFila, numero, tipoMalote, 1, 1);
           
        }

        /// <summary>
        /// Splits numMalote into a two-digit type and a numeric remainder and shows ERRO_017 when
        /// that fails. "03" fails because the remainder is empty, "0312A" fails on the letter, and
        /// "3" is too short. tipoMalote is assigned on every path, even when the result is false.
        /// </summary>
        private bool LerNumMalote(out Byte tipoMalote, out Int64 numero)
        {
            int tipo = 0;
            numero = 0;
            bool valido = !string.IsNullOrEmpty(numMalote) && numMalote.Length >= 2
                          && int.TryParse(numMalote.Substring(0, 2), out tipo)
                          && Int64.TryParse(numMalote.Remove(0, 2), out numero);
            tipoMalote = (Byte)tipo;
            if (!valido)
            {
                MessageEventArgs error = new MessageEventArgs(Resources.ERRO_017, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
            }
            return valido;
        }

        /// <summary>
        /// The parameter's text is the document code. The document is removed in the service first,
        /// then from the local collection, whose own notification updates the grid. It relies on an
        /// envelope being selected, because maloteEnvio.CO_MALOTE is read.
        /// </summary>
        private void RemoverDocumento(object parameter)
        {
            _documentoService.RemoverDocumentoMalote(Int32.Parse(parameter.ToString()), maloteEnvio.CO_MALOTE);
            listaDocumentos.Remove(listaDocumentos.First(d => d.CO_SEQ_DOCUMENTO == Int32.Parse(parameter.ToString())));
        }

        /// <summary>
        /// A null parameter is ignored. Otherwise the parameter's text is the envelope code, and
        /// exactly one listed envelope is expected to have it, since Single is used.
        /// </summary>
        private void RemoverMalote(object parameter)
        {
            if (parameter != null) {
                int coMalote = Int32.Parse(parameter.ToString());
                _maloteService.RemoverMaloteFila(coMalote);
                listaMalotes.Remove(listaMalotes.Single(p => p.CO_MALOTE == coMalote));
                this.RaisePropertyChanged(() => this.ListaMalotes);
            }
        }

        /// <summary>
        /// Does nothing without an open sorting queue. The queue is closed in the service first,
        /// then the screen fields are cleared, the other views are notified with 0, and the refresh
        /// timer is stopped.
        /// </summary>
        private void FinalizarTriagem()
        {
            if (filaTriagem != null)
            {
                _filaService.FecharFilaCarga();
                FilaTriagem = null;
                QtdMaxima = string.Empty;
                QuantidadeAtual = string.Empty;

                NotificarTriagemCmd.Execute(0);
                Dispose();
            }
        }

        /// <summary>
        /// A code longer than three characters that contains "DC" loses its last character, then
        /// "DC" and "-": "DC123-4" becomes "DC123-" and then 123. Any other text is parsed as it
        /// is, and a failed parse leaves 0.
        /// </summary>
        private void AdicionarDocumento()
        {
            Int32 codigo = 0;
            if (!string.IsNullOrEmpty(numDocumento) && !string.IsNullOrWhiteSpace(numDocumento))
            {
                if (numDocumento.Length > 3 && numDocumento.Contains("DC"))
                {
                    codigo = Int32.Parse(numDocumento.Remove(numDocumento.Count() - 1, 1).Replace("DC", "").Replace("-", ""));
                    // Writes the field, not the property, so the view is not told about the
                    // normalised value.
                    numDocumento = codigo.ToString();
                }
                else
                {
                    Int32.TryParse(numDocumento, out codigo);
                }

                // Returns without a message when no sorting queue is open or no envelope is
                // selected.
                if (FilaTriagem == null || maloteEnvio == null)
                {
                    return;
                }

                // Uses the selected envelope (MaloteEnvio), which must have been selected, and the
                // code read above, whether it came with the "DC" prefix or as plain digits.
                if (maloteEnvio.TB_MALOTE_ITENS.FirstOrDefault(m => m.CO_DOCUMENTO == codigo) == null)
                {

                    TB_DOCUMENTOS documento = _documentoService.LoadById(codigo);
                    if (documento != null)
                    {
                        // A document from the same origin unit as the selected envelope goes
                        // straight into it.
                        if (documento.CO_UNIDADE_ORIGEM == maloteEnvio.CO_UNID_ORIGEM)
                        {
                            AddDoc(documento, maloteEnvio);
                        }
                        else
                        {
                            // Otherwise the grid is searched for an envelope from the document's
                            // origin unit; SingleOrDefault expects at most one such envelope in
                            // ListaMalotes.
                            var mal = ListaMalotes.SingleOrDefault(m => m.CO_UNID_ORIGEM == documento.CO_UNIDADE_ORIGEM);

                            if (mal != null)
                            {
                                MessageEventArgs args = new MessageEventArgs(
                                                        "Este não é o envelope " + mal.TB_MALOTES.NU_MALOTE.ToString() +
                                                        ", original do documento. Deseja adicioná-lo ao envelope original?",
                                                        TipoBotao.SimNao, TipoInformacao.Duvida);
                                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(args);

                                // The answer comes back through a single handler added to the
                                // MessageViewModel from the service locator. It acts once, on the
                                // document and envelope of the latest question only.
                                MessageViewModel mvm = (MessageViewModel)ServiceLocator.Current.GetInstance(typeof(MessageViewModel));
                                _docPendente = documento;
                                _malPendente = mal;
                                // The handler is attached only the first time a given
                                // MessageViewModel instance is returned, so one click does not add
                                // the document more than once.
                                if (_mvmResposta != mvm)
                                {
                                    _mvmResposta = mvm;
                                    mvm.RespostaBotao += (sender, e) =>
                                                         {
                                                             TB_DOCUMENTOS doc = _docPendente;
                                                             _docPendente = null;
                                                             if(e.Objeto == 'S' && doc != null)
                                                             {
                                                                 AddDoc(doc, _malPendente);
                                                             }
                                                         };
                                }
                            }
                            else
                            {
                                MessageEventArgs error = new MessageEventArgs(Resources.ERRO_014, TipoBotao.Ok, TipoInformacao.Atencao);
                                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                            }
                        }
                    }
                    else
                    {
                        MessageEventArgs error = new MessageEventArgs(Resources.ERRO_015, TipoBotao.Ok, TipoInformacao.Atencao);
                        _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                    }
                }
                else
                {
                    // The document is already an item of the selected envelope.
                    MessageEventArgs error = new MessageEventArgs(string.Format(Resources.ERRO_016,"envelope"), TipoBotao.Ok, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                }
            }
            else
            {
                // Blank or whitespace input shows PERGUNTA_001.
                MessageEventArgs error = new MessageEventArgs(Resources.PERGUNTA_001, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
            }
        }

        /// <summary>
        /// Builds one envelope item that takes its destination unit and recipient text from the
        /// envelope, and replaces the document's item list with just that item before sending it to
        /// AdicionarDocMalote. The item is then appended to the envelope in memory so the grid
        /// matches without another query.
        /// </summary>
        private void AddDoc(TB_DOCUMENTOS documento, TB_MALOTE_ENVIO mal)
        {
            TB_MALOTE_ITENS item = new TB_MALOTE_ITENS();
            item.CO_DOCUMENTO = documento.CO_SEQ_DOCUMENTO;
            item.CO_MALOTE = mal.CO_MALOTE;
            item.CO_UNID_DESTINO = mal.CO_UNID_DESTINO;
            item.TX_DESCRICAO = Resources.INFO_002;
            item.TX_INFO_DESTINATARIO = mal.TX_INFO_DESTINATARIO;

            documento.TB_MALOTE_ITENS = new List<TB_MALOTE_ITENS>();
            documento.TB_MALOTE_ITENS.Add(item);

            _maloteService.AdicionarDocMalote(documento);
            // Adds the item to the envelope and selects it through the property, which reloads the
            // document list and raises PropertyChanged.
            mal.TB_MALOTE_ITENS.Add(item);
            MaloteEnvio = mal;
            MessageEventArgs msg = new MessageEventArgs("Documento adicionado ao envelope " + mal.TB_MALOTES.NU_MALOTE.ToString() + " com sucesso!", TipoBotao.Ok, TipoInformacao.Informativo);
            _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(msg);
        }

        /// <summary>
        /// The checks run in order: the number's format, that the envelope exists (ERRO_017 is used
        /// for both), an open sorting queue, remaining capacity, a routing step to the configured
        /// unit, and no envelope of the same unit already in the queue. Only if all of them pass is
        /// AdicionarMalote called.
        /// </summary>
        private void AdicionarMalote()
        {
            Byte tipoMalote;
            Int64 numero;
            if (!LerNumMalote(out tipoMalote, out numero))
            {
                return;
            }

            TB_MALOTES malote = _maloteService.CapturarMaloteComTramitacoes(numero, tipoMalote, null, null);

            if (malote == null)
            {
                MessageEventArgs error = new MessageEventArgs(Resources.ERRO_017, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                return;
            }

            // The UnidadeSECAM app setting is read and parsed before the queue check, so it is
            // needed even when the method then stops with ERRO_018.
            Int16 unidadeSecam = Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]);

            if (filaTriagem == null)
            {
                MessageEventArgs error = new MessageEventArgs(Resources.ERRO_018, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                return;
            }

            // Compares the queue's current envelope count, read from the service, against the
            // capacity.
            if (_maloteService.GetQuantidadeMalotesFila(filaTriagem.CO_SEQ_FILA) < filaTriagem.NU_QUANTIDADE_MALOTES)
            {
                // The envelope must have a routing step whose destination is the configured unit;
                // otherwise ERRO_019 is shown.
                if (malote.TB_TRAMITE.FirstOrDefault(m => m.CO_UNIDADE_DESTINO == unidadeSecam) != null)
                {
                    // The duplicate check and the insert both use the envelope's unit code
                    // (CO_UNIDADE), not its number, and the insert passes the code of its
                    // TB_MALOTE_ENVIO.
                    if (!_filaService.ExisteMaloteNaFila((Int16)malote.CO_UNIDADE))
                    {
                        _filaService.AdicionarMalote((Int16)malote.CO_UNIDADE, malote.TB_MALOTE_ENVIO.CO_MALOTE);
                    }
                    else
                    {
                        MessageEventArgs error = new MessageEventArgs(string.Format(Resources.ERRO_020,"envelope"), TipoBotao.Ok, TipoInformacao.Atencao);
                        _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                    }
                }
                else
                {
                    MessageEventArgs error = new MessageEventArgs(string.Format(Resources.ERRO_019,"envelope"), TipoBotao.Ok, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
                }
            }
            else
            {
                // The queue is full: with a capacity of 20 and a service count of 20, no envelope
                // is added.
                MessageEventArgs error = new MessageEventArgs(Resources.ALERTA_003, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(error);
            }


        }

        /// <summary>
        /// Does nothing while no sorting queue is open. Otherwise it switches the mode to the
        /// sorting queue and loads the current page. The object initializer reads PgControl's page
        /// and page size before the property is replaced, so the new control keeps them and adds
        /// the total.
        /// </summary>
        private string AbrirFila(string parameter)
        {
            if (filaTriagem != null)
            {
                _isFilaTramite = true;

                ListaMalotes = _maloteService.CapturarMalotesFila(out _qtdeTotalGridMalote, filaTriagem.CO_SEQ_FILA, null,
                                                                    null, this.PgControl.RegistrosPorPagina,
                                                                    this.PgControl.PaginaAtual);
                this.PgControl = new PaginacaoControl()
                {
                    PaginaAtual = PgControl.PaginaAtual,
                    RegistrosPorPagina = PgControl.RegistrosPorPagina,
                    TotalRegistros = _qtdeTotalGridMalote,
                };
            }

            return string.Empty;
        }

        /// <summary>
        /// Reloads the queue chosen by _isFilaTramite using the page already set in PgControl.
        /// </summary>
        private string Paginar(string parameter)
        {
            if (_isFilaTramite)
            {
                AbrirFila(null);
            }
            else { 
                AbrirFilaDigitalizacao(null);
            }

            return string.Empty;
        }

        /// <summary>
        /// Same pattern as AbrirFila for the digitization queue, but the new control's page size is
        /// set back to 25 whatever the old one was, and ListaMalotes is raised a second time.
        /// </summary>
        private string AbrirFilaDigitalizacao(string parameter)
        {
            if (filaDigitalizacao != null)
            {
                _isFilaTramite = false;

                ListaMalotes = _maloteService.CapturarMalotesFila(out _qtdeTotalGridMalote, filaDigitalizacao.CO_SEQ_FILA, null,
                                                                    null,
                                                                    this.PgControl.RegistrosPorPagina,
                                                                    this.PgControl.PaginaAtual);
                this.PgControl.TotalRegistros = _qtdeTotalGridMalote; 
                this.RaisePropertyChanged(() => this.ListaMalotes);
                this.PgControl = new PaginacaoControl() { PaginaAtual = PgControl.PaginaAtual, RegistrosPorPagina = 25, TotalRegistros = _qtdeTotalGridMalote };

            }

            return string.Empty;
        }

        /// <summary>
        /// Opens a sorting queue only when none is open (otherwise ERRO_021). An empty quantity
        /// shows ALERTA_005. A quantity that does not parse as a positive short, such as "abc", "0"
        /// or "40000", shows ALERTA_002.
        /// </summary>
        private void CriarFila()
        {
            // Verifica se existe alguma carga em aberto
            if (FilaTriagem == null)
            {
                // Valida a quantidade de malotes 
                if (!string.IsNullOrEmpty(quantMalotes) && !string.IsNullOrWhiteSpace(quantMalotes))
                {
                    short qnt;
                    short.TryParse(quantMalotes, out qnt);

                    if (qnt > 0)
                    {
                        // Assigning through the property starts the refresh timer and fills
                        // QtdMaxima from the new queue, before the other views are notified with
                        // 1.
                        FilaTriagem = _filaService.AbrirFilaCarga(qnt);
                        NotificarTriagemCmd.Execute(1);
                        QuantMalotes = string.Empty;
                    }
                    else
                    {
                        MessageEventArgs args = new MessageEventArgs(Resources.ALERTA_002, TipoBotao.Ok, TipoInformacao.Atencao);
                        _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(args);
                    }
                }
                else
                {
                    MessageEventArgs args = new MessageEventArgs(string.Format(Resources.ALERTA_005,"envelope"), TipoBotao.Ok, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(args);
                }
            }
            else
            {
                // Mensagem para o usuario informando da fila aberta
                MessageEventArgs e = new MessageEventArgs(Resources.ERRO_021, TipoBotao.Ok, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(e);
            }
        }

        /// <summary>
        /// The first count comes from the queue's loaded TB_MALOTE_ENVIO collection; after that,
        /// every tick asks the service. Each call creates a new timer and stores it in Timer.
        /// </summary>
        internal void IniciarTimer()
        {
            QuantidadeAtual = filaTriagem.TB_MALOTE_ENVIO.Count.ToString();

            Timer = new DispatcherTimer();
            Timer.Interval = new TimeSpan(0, 0, 3);
            Timer.Tick += timer_Tick;
            Timer.Start();
        }

        /// <summary>
        /// DispatcherTimer runs the tick on the UI dispatcher, so QuantidadeAtual can be set
        /// directly. The tick reads filaTriagem.CO_SEQ_FILA.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            QuantidadeAtual = _maloteService.GetQuantidadeMalotesFila(filaTriagem.CO_SEQ_FILA).ToString();
        }

        /// <summary>
        /// Stops and drops only the timer held in Timer; a second call finds it null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (Timer != null)
            {
                Timer.Stop();
                Timer = null;
            }
        }

        #endregion
    }
}
