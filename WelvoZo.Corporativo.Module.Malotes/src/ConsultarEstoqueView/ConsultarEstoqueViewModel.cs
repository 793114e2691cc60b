/*
 * Searches the envelope stock of a destination unit one page at a time, lets the user pick
 * envelopes from the current page, and edits or saves one envelope's lot through a modal.
 * PesquisarCmd runs PesquisarEstoque, which fills ListMalotes, EnvelopesDisponiveis, Solicitacoes,
 * UnidadeEstoque and the paging total from IMalotesService. Each row gets entry and exit dates and
 * a weekday count, all derived from the envelope's TB_TRAMITE records. NuMaloteClicado is the
 * shared key that both selection and OpenModal look up in ListMalotes, so it only finds envelopes
 * on the loaded page. OpenModal must run before SalvarLoteModificado, because the save reads the
 * entity and the original type that OpenModal stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;

using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Constant;

using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;

using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.ServiceClient.CommonService;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Util.Extensions;
using WelvoZo.Util.Enums;
using System.Threading;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ConsultarEstoqueView
{
    /// <summary>
    /// NonShared makes MEF build a new instance for each import, so selections, filters and paging
    /// are never shared between two open views.
    /// </summary>
    [Export(typeof(ConsultarEstoqueViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultarEstoqueViewModel : CLViewModelBase
    {
        #region Private Fields
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _malotesService;
        private readonly ICommonService _commonService;

        /// <summary>
        /// PesquisarEstoque writes the search total straight into this field as an out argument, so
        /// no PropertyChanged is raised for NuQtdeTotal when it changes.
        /// </summary>
        private int _nuQtdeTotal;
        private string numeroMalote;
        private string numeroLote;
        private ObservableCollection<string> listaSituacao;
        private TB_UNIDADE unidadeDestino;
        private TB_UNIDADE unidadeSelecionada;
        private TB_UNIDADE unidadeTransferida;
        private TB_UNIDADE_ESTOQUE unidadeEstoque;
        private ObservableCollection<TB_MALOTES> _listMalotes;

        private string _nuMaloteClicado;
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private string situacao;
        private string solicitacoes;
        private string numTotalPaginas;
        private bool isEnablePagina;
        private string texto;
        private bool _isOperadorMalote = false;
        /// <summary>
        /// The four fields below back the lot-edit modal, and OpenModal fills them each time it
        /// opens.
        /// </summary>
        private List<string> _situacaoLoteaModificar = new List<string>();
        private Dictionary<byte, string> _tipoLoteaModificar;
        private string _numLoteaModificar = string.Empty;
        private ObservableCollection<TA_CORES> _corLoteaModificar = new ObservableCollection<TA_CORES>();
        
        /// <summary>
        /// Envelopes chosen by clicking build up here across searches, because nothing in this
        /// class removes entries.
        /// </summary>
        private ObservableCollection<TB_MALOTES> _malotesSelecionados = new ObservableCollection<TB_MALOTES>();
        private IList _envelopesDisponiveis;
        private BackgroundWorker thread;
        private TB_MALOTES _maloteLoteSelecionado;
        private int _diasUteis;
        private Boolean _hasDataEntradaESaida;
        private DateTime? _dataRecebimento;
        private DateTime? DataEnvio;
        /// <summary>
        /// Cached value of the "UsuarioSistema" app setting, loaded lazily by CodigoUsuarioSistema.
        /// </summary>
        private decimal? codigoUsuarioSistema; 
        #endregion     

        
        /// <summary>
        /// The injected services are stored before RegistrarCommands runs, and RegistrarCommands
        /// also sets the paging defaults before any search can run.
        /// </summary>
        [ImportingConstructor]
        public ConsultarEstoqueViewModel(
                IMalotesService malotesService,
                ICommonService commonService,
                IRegionManager regionManager, IEventAggregator eventAggregator)
        {            
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _malotesService = malotesService;
            _commonService = commonService;
            thread = new BackgroundWorker();

            _listMalotes = new ObservableCollection<TB_MALOTES>();

            RegistrarCommands();

            // The situation list holds the enum member names as strings, and
            // AtualizarSituacaoMalotes writes the chosen name into ST_SITUACAO as it is.
            ListaSituacao = new ObservableCollection<String>(Enum.GetNames(typeof(SituacaoMalote)));
        }

        #region Public Properties
        public int NuQtdeTotal
        {
            get { return _nuQtdeTotal; }
            set
            {
                _nuQtdeTotal = value;
                RaisePropertyChanged(() => NuQtdeTotal);
            }
        }

        public string NumeroMalote
        {
            get { return numeroMalote; }
            set
            {
                numeroMalote = value;
                RaisePropertyChanged(() => NumeroMalote);
            }
        }

        public string NumeroLote
        {
            get { return numeroLote; }
            set
            {
                numeroLote = value;
                RaisePropertyChanged(() => NumeroLote);
            }
        }
        public TipoMalote TipoMaloteLoteOriginal { get; set; }
        public ObservableCollection<string> ListaSituacao
        {
            get { return listaSituacao; }
            set
            {
                listaSituacao = value;
                RaisePropertyChanged(() => ListaSituacao);
            }
        }

        public TB_UNIDADE UnidadeDestino
        {
            get { return unidadeDestino; }
            set
            {
                unidadeDestino = value;
                RaisePropertyChanged(() => UnidadeDestino);
            }
        }

        public TB_UNIDADE UnidadeSelecionada
        {
            get { return unidadeSelecionada; }
            set
            {
                unidadeSelecionada = value;
                RaisePropertyChanged(() => UnidadeSelecionada);
            }
        }

        /// <summary>
        /// Unlike the other unit properties, this setter raises no PropertyChanged, so the UI is
        /// not notified when the value is changed in code.
        /// </summary>
        public TB_UNIDADE UnidadeTransferida
        {
            get { return unidadeTransferida; }
            set { unidadeTransferida = value; }
        }

        public TB_UNIDADE_ESTOQUE UnidadeEstoque
        {
            get { return unidadeEstoque; }
            set
            {
                unidadeEstoque = value;
                RaisePropertyChanged(() => UnidadeEstoque);
            }
        }

        public ObservableCollection<TB_MALOTES> ListMalotes
        {
            get { return _listMalotes; }
            set
            {
                _listMalotes = value;
                RaisePropertyChanged(() => ListMalotes);
            }
        }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set
            {
                _pgControl = value;
            }
        }

        /// <summary>
        /// Setting the clicked number also adds the matching envelope to MalotesSelecionados. The
        /// value must be numeric, since it is converted to Int64 for the lookup.
        /// </summary>
        public String NuMaloteClicado
        {
            get { return _nuMaloteClicado; }
            set
            {
                _nuMaloteClicado = value;
                SelecionarMaloteClicado();
            }
        }

        public string Situacao
        {
            get { return situacao; }
            set
            {
                situacao = value;
                RaisePropertyChanged(() => Situacao);
            }
        }

        public string Solicitacoes
        {
            get { return solicitacoes; }
            set
            {
                solicitacoes = value;
                RaisePropertyChanged(() => Solicitacoes);
            }
        }

        public string NumTotalPaginas
        {
            get { return numTotalPaginas; }
            set
            {
                numTotalPaginas = value;
                RaisePropertyChanged(() => NumTotalPaginas);
            }
        }

        public Boolean IsEnablePagina
        {
            get { return isEnablePagina; }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => IsEnablePagina);
            }
        }

        public String Texto
        {
            get { return texto; }
            set
            {
                texto = value;
                RaisePropertyChanged(() => Texto);
            }
        }

        public Boolean IsOperadorMalote
        {
            get { return _isOperadorMalote; }
            set
            {
                _isOperadorMalote = value;
                RaisePropertyChanged(() => IsOperadorMalote);
            }
        }

        public List<string> SituacaoLoteaModificar
        {
            get { return _situacaoLoteaModificar; }
            set
            {
                _situacaoLoteaModificar = value;
                RaisePropertyChanged(() => SituacaoLoteaModificar);
            }
        }

        public string NumLoteaModificar
        {
            get { return _numLoteaModificar; }
            set
            {
                _numLoteaModificar = value;
                RaisePropertyChanged(() => NumLoteaModificar);
            }
        }

        public Dictionary<byte, string> TipoLoteaModificar
        {
            get { return _tipoLoteaModificar; }
            set
            {
                _tipoLoteaModificar = value;
                RaisePropertyChanged(() => TipoLoteaModificar);
            }
        }

        public ObservableCollection<TA_CORES> CorLoteaModificar
        {
            get { return _corLoteaModificar; }
            set
            {
                _corLoteaModificar = value;
                RaisePropertyChanged(() => CorLoteaModificar);
            }
        }

        /// <summary>
        /// The getter recreates the collection if it was ever null, so callers always get a usable
        /// list.
        /// </summary>
        public ObservableCollection<TB_MALOTES> MalotesSelecionados
        {
            get
            {
                if (_malotesSelecionados == null)
                    _malotesSelecionados = new ObservableCollection<TB_MALOTES>();
                return _malotesSelecionados;
            }
        }

        public IList EnvelopesDisponiveis
        {
            get
            {
                return _envelopesDisponiveis;
            }
            set
            {
                _envelopesDisponiveis = value;
                RaisePropertyChanged(() => EnvelopesDisponiveis);
            }
        }

        /// <summary>
        /// Returns the envelope added most recently, or null when nothing is selected.
        /// </summary>
        public TB_MALOTES UltimoMalotesSelecionado
        {
            get
            {
                return _malotesSelecionados.LastOrDefault<TB_MALOTES>();
            }
        } 
        #endregion

        public AsyncCommand<string, string> PesquisarCmd { get; set; }
        internal ICommand NotificarThread { get; set; }
        internal ICommand LimparCmd { get; set; }
        public ICommand OpenModalCmd { get; set; }
        public ICommand SalvarLoteModificadoCmd { get; set; }
        

        /// <summary>
        /// Returns false only when no situation is chosen and no transfer unit is set; either one
        /// on its own is enough to return true.
        /// </summary>
        private bool CanSalvar(object parameter)
        {

            if (String.IsNullOrEmpty(situacao) &&
                unidadeTransferida == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when a destination unit is chosen and its key is positive.
        /// </summary>
        private bool CanPesquisar(object parameter)
        {
            if (unidadeDestino != null)
            {
                if (unidadeDestino.CO_SEQ_UNIDADE > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Runs one search for the current page. It parses the filters, reloads the unit's stock
        /// and request count, loads the page, builds the row projection, warns when a filtered
        /// search finds nothing, and finally updates the paging total. It always returns an empty
        /// string.
        /// </summary>
        private string PesquisarEstoque(string parameter)
        {
            int? parNuLote = null;
            // Null or empty text becomes null, meaning no lot filter; "12" becomes 12. Text that
            // is not numeric throws FormatException from Convert.ToInt32.
            parNuLote = (numeroLote == null) ? null : ((String.IsNullOrEmpty(numeroLote.ToString())) ? null : (Int32?)Convert.ToInt32(numeroLote));

            if (unidadeDestino != null)
            {
                if (unidadeDestino.CO_SEQ_UNIDADE > 0)
                    this.UnidadeEstoque = _malotesService.CapturarEstoqueUnidade((int)unidadeDestino.CO_SEQ_UNIDADE);
            }

            // If no unit is chosen or the service returned nothing, an empty stock object is used
            // so bindings never see null.
            if (this.UnidadeEstoque == null)
                this.UnidadeEstoque = new TB_UNIDADE_ESTOQUE();
            long? parNuMalote = null;
            if (numeroMalote != null && numeroMalote.Length > 0)            
            {
                // Numbers starting with "01" or "02" go through DesformataNumeroMalote before
                // parsing, and other text is parsed as it is. long.Parse throws on any text that
                // is not numeric.
                if (numeroMalote.StartsWith("01") || numeroMalote.StartsWith("02"))
                    parNuMalote = (long.Parse(ExtensionMethods.DesformataNumeroMalote(numeroMalote)));
                else
                    parNuMalote = (long.Parse(numeroMalote));
            }

            short? parUnidade = null;
            if (unidadeDestino != null)
            {
                if (unidadeDestino.CO_SEQ_UNIDADE > 0)
                {
                    Solicitacoes = _malotesService.QtdeSolicitacoesUnidade((int)unidadeDestino.CO_SEQ_UNIDADE).ToString();
                    parUnidade = unidadeDestino.CO_SEQ_UNIDADE;
                }
            }

            // The out argument receives the total number of matching records across all pages,
            // while the last two arguments pick the page (defaults: 25 records, page 1).
            ListMalotes = _malotesService
                                .ListarMalotesDisponiveisUnidade(out _nuQtdeTotal,
                                                         parNuLote,
                                                         parNuMalote,
                                                         parUnidade,
                                                         PgControl.RegistrosPorPagina,
                                                         PgControl.PaginaAtual);
            // Each row is an anonymous object, so the view binds by the property names Malote,
            // DataEntrada, DataSaida and DiasUteis. Renaming any of them silently breaks the
            // bindings.
            EnvelopesDisponiveis = ListMalotes.Select(x => new { Malote = x, DataEntrada = this.RecuperaDataEntrada(x), DataSaida = this.RecuperaDataSaida(x), DiasUteis = this.CalcularDiasUteis(x) }).ToList();

            if (ListMalotes.Count == 0)
            {
                // The warning appears only when a number filter was given. If both filters were
                // set, the envelope message wins, because the text is chosen by whether
                // parNuMalote is null.
                if (parNuMalote != null || parNuLote != null)
                {
                    var messageEventArgs = new MessageEventArgs(
                                                    String.Format(parNuMalote == null ?
                                                                  ("O lote " + parNuLote + " não foi encontrado na base de dados") :
                                                                  ("O envelope " + parNuMalote + " não foi encontrado na base de dados")),
                                                    TipoBotao.Ok, TipoInformacao.Alerta);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                }
            }

            // This is set after the list loads so the paging control computes its pages from the
            // fresh total.
            PgControl.TotalRegistros = _nuQtdeTotal;

            return string.Empty;
        }

        /// <summary>
        /// Counts the weekdays after the exit date up to and including the entry date. Example:
        /// exit on Friday, entry on the next Monday; the loop steps to Saturday (skipped), Sunday
        /// (skipped) and Monday (counted), giving 1. An entry on or before the exit date gives 0,
        /// and a missing date gives null. The local variable hides the field, so DiasUteis is not
        /// updated.
        /// </summary>
        private Int32? CalcularDiasUteis(TB_MALOTES malote)
        {
            Int32 _diasUteis = 0;
            DateTime? DataEntrada = this.RecuperaDataEntrada(malote);
            DateTime? DataSaida = this.RecuperaDataSaida(malote);
            if (DataSaida != null && DataEntrada != null)
            {
                while (DataSaida.Value.Date < DataEntrada.Value.Date)
                {
                    DataSaida = DataSaida.Value.AddDays(1D);
                    if (DataSaida.Value.DayOfWeek != System.DayOfWeek.Sunday && DataSaida.Value.DayOfWeek != DayOfWeek.Saturday)
                    {
                        _diasUteis++;
                    }
                }
                return _diasUteis;
            }
            else
            {
                return null;
            }
        }

        private DateTime? RecuperaDataSaida(TB_MALOTES malote)
        {
            // The exit movement is the latest root movement (no parent) by DT_TRAMITE. Its date is
            // used unless it was sent by the configured system user; when no system user is
            // configured, the date is always returned.
            TB_TRAMITE tramiteSaida = ((from n in malote.TB_TRAMITE orderby n.DT_TRAMITE select n).Where(n => n.CO_TRAMITE_PAI == null)).LastOrDefault();
            if (tramiteSaida != null)
            {
                if (CodigoUsuarioSistema == null || tramiteSaida.CO_USUARIO_ENVIO != CodigoUsuarioSistema)
                {
                    return tramiteSaida.DT_TRAMITE;
                }
            }
            return null;
        }
        
        private DateTime? RecuperaDataEntrada(TB_MALOTES malote)
        {
            // This uses the same root movement as RecuperaDataSaida but without the system-user
            // check, so an entry date can exist while the exit date is null. In that case
            // CalcularDiasUteis returns null.
            TB_TRAMITE tramiteSaida = ((from n in malote.TB_TRAMITE orderby n.DT_TRAMITE select n).Where(n => n.CO_TRAMITE_PAI == null)).LastOrDefault();
            if (tramiteSaida != null)
            {
                // The entry is the latest child of that root that has the same destination unit
                // and action type "E".
                TB_TRAMITE tramiteEntrada = ((from n in malote.TB_TRAMITE orderby n.DT_TRAMITE select n).Where(n => n.CO_TRAMITE_PAI == tramiteSaida.CO_SEQ_TRAMITE && n.CO_UNIDADE_DESTINO == tramiteSaida.CO_UNIDADE_DESTINO && n.ST_TIPO_ACAO.Equals("E"))).LastOrDefault();
                if (tramiteEntrada != null)
                {
                    return tramiteEntrada.DT_TRAMITE;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the selected situation name onto every selected envelope and saves each one with
        /// its own service call; an empty selection does nothing.
        /// </summary>
        internal void AtualizarSituacaoMalotes()
        {
            if (MalotesSelecionados.Count > 0)
            {
                foreach (var malote in MalotesSelecionados)
                {
                    malote.ST_SITUACAO = Situacao;
                    _malotesService.AtualizarMalote(malote);
                }
            }
        }
        
        /// <summary>
        /// Sends the transfer unit key as a string for each selected envelope. UnidadeTransferida
        /// must be set whenever the selection is not empty, or dereferencing it throws.
        /// </summary>
        internal void AtualizarUnidadeMalotes()
        {
            if (MalotesSelecionados.Count > 0)
            {
                foreach (var malote in MalotesSelecionados)
                {
                    _malotesService.AtualizarAG(malote, unidadeTransferida.CO_SEQ_UNIDADE.ToString());
                }
            }                        
        }

        /// <summary>
        /// Only the two number filters are cleared; the unit, the loaded page and the selection
        /// stay as they are.
        /// </summary>
        private void Limpar(object objLimpar)
        {
            NumeroMalote = string.Empty;
            NumeroLote = string.Empty;
        }

        private void RegistrarCommands()
        {
            PesquisarCmd = new AsyncCommand<string, string>(PesquisarEstoque);
            OpenModalCmd = new DelegateCommand(OpenModal);
            SalvarLoteModificadoCmd = new DelegateCommand(SalvarLoteModificado);
            LimparCmd = new DelegateCommand<object>(Limpar);
            // The paging defaults live here, so every instance starts on page 1 with 25 records
            // per page.
            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// Needs OpenModal to have set MaloteLoteSelecionado and TipoMaloteLoteOriginal first.
        /// After saving it shows a success message and runs the search again to refresh the current
        /// page.
        /// </summary>
        private void SalvarLoteModificado()
        {
            var malote = MaloteLoteSelecionado;
            // The unit is written onto the entity before maloteNovo is built, so Unidade.Codigo
            // carries the new choice, or null when no unit is selected. The entity is the same
            // object held in ListMalotes, so the row changes even before the refresh.
            malote.CO_UNIDADE = unidadeSelecionada == null ? null : (short?)unidadeSelecionada.CO_SEQ_UNIDADE;
            var maloteNovo = new Malote
            {
                Codigo = (long)MaloteLoteSelecionado.CO_SEQ_MALOTE,
                Cor = MaloteLoteSelecionado.CO_COR,
                Lote = MaloteLoteSelecionado.NU_LOTE,
                Numero = MaloteLoteSelecionado.NU_MALOTE,
                Situacao = MaloteLoteSelecionado.ST_SITUACAO,
                TipoMalote = MaloteLoteSelecionado.NU_TIPO_MALOTE,
                Unidade = new Unidade { Codigo = MaloteLoteSelecionado.CO_UNIDADE },
            };
            // The original only carries the type captured when the modal opened, which lets the
            // service compare the type before and after the edit.
            var maloteOriginal = new Malote
            {
                TipoMalote = (byte)TipoMaloteLoteOriginal,
            };

            _commonService.SaveEnvelopeLot(maloteNovo, maloteOriginal);

            var messageEventArgs = new MessageEventArgs("Lote de Envelope alterados com sucesso!", TipoBotao.Ok, TipoInformacao.Aviso);
            _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);

            PesquisarEstoque(String.Empty);
        }

        private void SelecionarMaloteClicado()
        {
            // An envelope is added only once. The lookup searches ListMalotes, so only envelopes
            // on the currently loaded page can be found.
            if (!MalotesSelecionados.Any(n => n.CO_SEQ_MALOTE == Convert.ToInt64(NuMaloteClicado)))
            {
                MalotesSelecionados.Add(ListMalotes.SingleOrDefault(n => n.CO_SEQ_MALOTE == Convert.ToInt64(NuMaloteClicado)));
            }
        }

        /// <summary>
        /// Loads the modal's choice lists and finds the clicked envelope on the current page. The
        /// envelope must be found before its type is read, and that type is kept as the original
        /// for SalvarLoteModificado.
        /// </summary>
        private void OpenModal()
        {
            SituacaoLoteaModificar = new List<string>(Enum.GetNames(typeof(SituacaoMalote)));
            TipoLoteaModificar = EnumHelper<TipoMalote>.ToDictionary();
            CorLoteaModificar = _malotesService.ListarCoresMalote();
            MaloteLoteSelecionado = ListMalotes.FirstOrDefault(x => x.CO_SEQ_MALOTE == long.Parse(NuMaloteClicado));
            TipoMaloteLoteOriginal = MaloteLoteSelecionado.NU_TIPO_MALOTE.ToEnum<TipoMalote>();
        }
        /// <summary>
        /// The worker is created in the constructor, and no work is registered on it anywhere in
        /// this class.
        /// </summary>
        public BackgroundWorker Thread
        {
            get
            {
                return thread;
            }
            set { thread = value; }
        }

        public TB_MALOTES MaloteLoteSelecionado
        {
            get
            {
                return _maloteLoteSelecionado;
            }

            set
            {
                _maloteLoteSelecionado = value;
                RaisePropertyChanged(() => MaloteLoteSelecionado);
            }
        }

        /// <summary>
        /// This single value is separate from the per-row counts that CalcularDiasUteis produces
        /// for EnvelopesDisponiveis.
        /// </summary>
        public Int32 DiasUteis
        {
            get
            {
                return _diasUteis;
            }
            set
            {
                _diasUteis = value;
                RaisePropertyChanged(() => DiasUteis);
            }
        }

        public Boolean HasDataEntradaSaida
        {
            get
            {
                return _hasDataEntradaESaida;
            }
            set
            {
                _hasDataEntradaESaida = value;
                RaisePropertyChanged(() => HasDataEntradaSaida);
            }
        }

        public DateTime? DataRecebimento
        {
            get
            {
                return _dataRecebimento;
            }
            set
            {
                _dataRecebimento = value;
                RaisePropertyChanged(() => DataRecebimento);
            }
        }

        /// <summary>
        /// Reads "UsuarioSistema" from the app settings the first time it is needed. When the
        /// setting is missing or empty the value stays null and is read again on every access; text
        /// that is not numeric makes Convert.ToDecimal throw.
        /// </summary>
        public decimal? CodigoUsuarioSistema
        {
            get
            {
                if (codigoUsuarioSistema == null)
                {
                    if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["UsuarioSistema"]))
                        codigoUsuarioSistema = Convert.ToDecimal(ConfigurationManager.AppSettings["UsuarioSistema"]);
                }
                return codigoUsuarioSistema;

            }
        }

    }
}
