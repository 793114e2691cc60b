/*
 * Drives an RFID conveyor: it opens a ThingMagic reader over TCP at the address in IPAntena,
 * starts continuous reading, and turns each tag read into a group type and a group number. Each
 * new number becomes a row at the top of ListaRFID, capped at 25. A task then posts work to the
 * dispatcher that checks the item registration and any existing tramite, asks the tramitação
 * service to route the group and sets the row's status flags. Activity goes to a daily log file in
 * a fixed folder, through a writer that either a connect or LogWrite may open. The reader is
 * stopped and destroyed by the disconnect command, by a read error from the current reader, or by
 * a close event for this instance's tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.Infrastructure.Util;
using System.Configuration;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.ServiceClient.ItemRFIDService;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using ThingMagic;
using SerialTransportTCP = ThingMagic.SerialTransportTCP;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.EsteiraRFID
{
    /// <summary>
    /// Shared export: every view gets this one instance, so the reader, the row list, the log
    /// writer and the pending tasks are common to all open screens.
    /// </summary>
    [Export(typeof(EsteiraRFIDViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class EsteiraRFIDViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IDocumentoService _documentoService;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IItemRFIDService _itemRFIDService;
        private readonly ITramitacaoService _tramitacaoService;

        private ObservableCollection<EsteiraRFIDVO> _listaRFID = new ObservableCollection<EsteiraRFIDVO>();
        public ObservableCollection<EsteiraRFIDVO> ListaRFID
        {
            get { return _listaRFID; }
            set
            {
                _listaRFID = value;
                RaisePropertyChanged(() => ListaRFID);
            }
        }
        private string _ipAntena = string.Empty;
        public string IPAntena
        {
            get { return _ipAntena; }
            set
            {
                _ipAntena = value;
                RaisePropertyChanged(() => IPAntena);
            }
        }
        private bool _isEnableConnect = true;
        public bool IsEnableConnect
        {
            get { return _isEnableConnect; }
            set
            {
                _isEnableConnect = value;
                RaisePropertyChanged(() => IsEnableConnect);
            }
        }
        private bool _isEnableDisconnect;
        public bool IsEnableDisconnect
        {
            get { return _isEnableDisconnect; }
            set
            {
                _isEnableDisconnect = value;
                RaisePropertyChanged(() => IsEnableDisconnect);
            }
        }
        private int _valorReadPower;
        public int ValorReadPower
        {
            get { return _valorReadPower; }
            set
            {
                _valorReadPower = value;
                RaisePropertyChanged(() => ValorReadPower);
            }
        }

        private bool _isBusyAntena;
        public bool IsBusyAntena
        {
            get { return _isBusyAntena; }
            set
            {
                _isBusyAntena = value;
                RaisePropertyChanged(() => IsBusyAntena);
            }
        }

        /// <summary>
        /// Read from app settings on every access; a missing or empty setting gives 0, and text
        /// that is not a whole number within Int16 range makes Parse throw.
        /// </summary>
        public short UnidadeGealcSedoc
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["UnidadeSECAM"]))
                    return 0;

                return Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]);
            }
        }

        public short UnidadeSEIMG
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["UnidadeSEIMG"]))
                    return 0;

                return Int16.Parse(ConfigurationManager.AppSettings["UnidadeSEIMG"]);
            }
        }

        /// <summary>
        /// Same rule as the unit settings above, but parsed as Int32.
        /// </summary>
        public int UsuarioSistema
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["UsuarioSistema"]))
                    return 0;

                return Int32.Parse(ConfigurationManager.AppSettings["UsuarioSistema"]);
            }
        }

        public ICommand VisualizarImagemCmd { get; set; }
        public ICommand GerarDocumentoPdfCmd { get; set; }
        public ICommand EditarDocumentoCmd { get; set; }
        public ICommand PesquisarTramiteCmd { get; set; }
        public AsyncCommand<string, string> ConectarAntenaCmd { get; set; }
        public ICommand DesconectarAntenaCmd { get; set; }
        public ICommand LimparCamposCmd { get; set; }

        CancellationToken cancelToken;

        public ThingMagic.Reader objReader;

        StreamWriter log;
        public DateTime StartDateLog { get; set; }
        /// <summary>
        /// Holds one task per accepted tag read until it has completed, and is never awaited.
        /// </summary>
        List<Task> Tasks = new List<Task>();
        /// <summary>
        /// Log files go in this folder as log_ followed by day, month and four-digit year, one file
        /// per day, opened in append mode.
        /// </summary>
        string PATHLOGS = @"C:\LogsEsteiraRFID\";

        /// <summary>
        /// Construtor
        /// </summary>
        [ImportingConstructor]
        public EsteiraRFIDViewModel(IDocumentoService documentoService, IRegionManager regionManager, IUsuarioService usuarioService, IEventAggregator eventAggregator, IAgrupadorService agrupadorService, IItemRFIDService itemRFIDService, ITramitacaoService tramitacaoService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _documentoService = documentoService;
            _agrupadorService = agrupadorService;
            _itemRFIDService = itemRFIDService;
            _tramitacaoService = tramitacaoService;

            RegistrarCommands();

            Guid = Guid.NewGuid();

            // The filter passes only close events whose GUID matches this instance's Guid, and the
            // handler runs on the publisher's thread; the true argument keeps a strong reference
            // to the subscriber.
            _eventAggregator.GetEvent<CloseTabEvent>().Subscribe(OnCloseTabEvent, ThreadOption.PublisherThread
                , true, delegate(TabEventArgs p) { return ((ProtocoloEventArgs)p).GUID == Guid; });
        }

        /// <summary>
        /// Registra os commands
        /// </summary>
        public void RegistrarCommands()
        {
            ConectarAntenaCmd = new AsyncCommand<string, string>(ConectarAntena);
            DesconectarAntenaCmd = new DelegateCommand(DesconectarAntena);
            LimparCamposCmd = new DelegateCommand(LimparCampos);
        }

        /// <summary>
        /// Opens the reader, hooks its events, applies the read power and starts continuous
        /// reading; on success it prepares the log and flips the button states. Either way it
        /// returns an empty string, and failures are reported through a MessageEvent instead of
        /// being thrown.
        /// </summary>
        private string ConectarAntena(string obj)
        {
            IsBusyAntena = true;
            ThingMagic.Reader newReader = null;

            try
            {
                // Registers the tcp scheme with SerialTransportTCP so Reader.Create can build a
                // reader for an address using that scheme.
                ThingMagic.Reader.SetSerialTransport("tcp", SerialTransportTCP.CreateSerialReader);
                newReader = ThingMagic.Reader.Create(IPAntena);
                newReader.Connect();
                objReader = newReader;
                // Register the event handler for Exception and TagRead
                objReader.ReadException += new EventHandler<ThingMagic.ReaderExceptionEventArgs>(this.ReadException);
                objReader.TagRead += new EventHandler<TagReadDataEventArgs>(this.PrintTagRead);

                UpdateReadPowerAntena();
                objReader.StartReading();
            }
            catch (Exception )
            {
                // If the failure came after objReader was assigned (handler setup, power setting
                // or StartReading), the field is cleared. The new reader is destroyed either way,
                // and a failing Destroy is ignored so the error message is still published.
                if (newReader != null)
                {
                    if (objReader == newReader)
                        objReader = null;
                    try { newReader.Destroy(); }
                    catch (Exception) { }
                }
                IsBusyAntena = false;
                var msg = new MessageEventArgs("Problema ao conectar a antena!", TipoBotao.Ok, TipoInformacao.Error);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                return string.Empty;
            }

            // Opened once; later connects reuse the writer, and LogWrite replaces it when the day
            // changes.
            if (log == null)
            {
                if (!Directory.Exists(PATHLOGS))
                    Directory.CreateDirectory(PATHLOGS);

                StartDateLog = DateTime.Now;
                log = new StreamWriter(string.Format("{0}log_{1}.txt", PATHLOGS, DateTime.Now.ToString("ddMMyyyy")), true);
            }

            LogWrite("Antena conectada");

            IsBusyAntena = false;
            IsEnableConnect = false;
            IsEnableDisconnect = true;

            return string.Empty;
        }

        private void DesconectarAntena()
        {
            // With no reader, only the list and button states are reset, and the disconnect is
            // still logged. StopReading comes before Destroy so continuous reading ends before the
            // reader is destroyed.
            if(objReader != null)
            {
                objReader.StopReading();
                objReader.Destroy();
                objReader = null;
            }

            ListaRFID.Clear();

            IsEnableConnect = true;
            IsEnableDisconnect = false;

            LogWrite("Antena desconectada");
        }

        /// <summary>
        /// Update the Read Power of Antena
        /// </summary>
        private void UpdateReadPowerAntena()
        {
            // Called only from ConectarAntena, so the power is applied at connect time; later
            // slider changes only update ValorReadPower.
            if (objReader != null)
            {
                // Set the read power
                objReader.ParamSet("/reader/radio/readPower", this.ValorReadPower);
            }
        }

        private void LogWrite(string descricao)
        {
            // StartDateLog starts at DateTime's default, so the first call opens a file even
            // before any connect; after that a new file is opened whenever today's date differs
            // from the date the writer was opened on.
            if (StartDateLog.Date != DateTime.Now.Date)
            {
                if (!Directory.Exists(PATHLOGS))
                    Directory.CreateDirectory(PATHLOGS);
                if (log != null)
                    log.Dispose();

                StartDateLog = DateTime.Now;
                log = new StreamWriter(string.Format("{0}log_{1}.txt", PATHLOGS, DateTime.Now.ToString("ddMMyyyy")), true);
            }
               

            if (log != null)
            {
                log.WriteLine("Start Time: " + DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss:fff"));
                log.WriteLine(descricao);
                log.WriteLine("*****************************************************************");
                // Flushed after each entry so every record reaches the file without waiting for
                // the writer to be disposed.
                log.Flush();
            }
        }

        private void ReadException(Object sender, ReaderExceptionEventArgs e)
        {
            // Handling is posted to the dispatcher because it touches the row list and bound
            // properties.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                LogWrite("Erro na leitura da antena");
                // Only an error from the current reader disconnects; one from a reader already
                // destroyed or replaced is just logged.
                if (objReader != null && ReferenceEquals(objReader, sender))
                {
                    try { DesconectarAntena(); }
                    catch (Exception) { objReader = null; IsEnableConnect = true; IsEnableDisconnect = false; }
                    _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Problema na leitura da antena!", TipoBotao.Ok, TipoInformacao.Error));
                }
            }));
        }

        private void PrintTagRead(Object sender, TagReadDataEventArgs e)
        {
            if (e.TagReadData != null && e.TagReadData.Tag != null)
            {
                var rfidContent = e.TagReadData.Tag.EpcString;

                if (!String.IsNullOrEmpty(rfidContent))
                {
                    rfidContent = rfidContent.ConvertHexToString().Replace("\0", "");

                    // The first two characters select the group type, and text of two characters
                    // or fewer is ignored; the rest must parse as a number. For example "XY000123"
                    // gives prefix "XY" and number 123, and the row label comes from
                    // FormatarNumeroAgrupador, not from the raw digits.
                    var tipoGrupo = rfidContent.Length > 2 ? TipoGrupoCache.BuscarGrupo(rfidContent.Substring(0, 2)) : null;
                    long numeroAgrupador;
                    if (tipoGrupo != null && tipoGrupo.CO_SEQ_TIPO_GRUPO > 0 && long.TryParse(rfidContent.Substring(2), out numeroAgrupador))
                    {
                        // A remainder that is not numeric is skipped.
                        var numeroFormatado = numeroAgrupador.FormatarNumeroAgrupador(tipoGrupo.CO_SEQ_TIPO_GRUPO);

                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Adds a row only when none shows this number. When the list already
                            // holds 25, the last row is dropped first; it is the oldest, since new
                            // rows go in at index 0. New rows start InAnalysis.
                            if (ListaRFID.Count(p => p.Item.Equals(numeroFormatado)) == 0)
                            {
                                if (ListaRFID.Count == 25)
                                    ListaRFID.RemoveAt(ListaRFID.Count() - 1);

                                ListaRFID.Insert(0, new EsteiraRFIDVO { DataAcao = DateTime.Now, IsError = false, IsSucess = false, HasTramite = false, NotHasRFID = false, InAnalysis = true, Item = numeroFormatado, RSSI = e.TagReadData.Rssi });
                                RaisePropertyChanged(() => ListaRFID);
                            }

                        }));

                        // Starts a lookup for every read, including repeat reads. The dispatched
                        // work later de-duplicates them through InAnalysis. int.Parse overflows on
                        // codes that long.Parse above accepts.
                        // Completed tasks are dropped, and reading Exception marks a faulted one as observed.
                        Tasks.RemoveAll(t => t.IsCompleted && (t.Exception == null || t.IsFaulted));
                        Tasks.Add(Task.Factory.StartNew(() => TramitarAgrupador(int.Parse(rfidContent.Substring(2)), numeroFormatado, tipoGrupo.CO_SEQ_TIPO_GRUPO, e.TagReadData.Rssi), cancelToken));
                    }
                }
            }
        }

        /// <summary>
        /// Called from a background task, but all its work runs in a dispatcher callback at
        /// ContextIdle priority, so the service calls below run on the UI thread and the task ends
        /// as soon as the callback is posted.
        /// </summary>
        public void TramitarAgrupador(int codigoGrupo, string numeroFormatado, byte tipoGrupo, int rssi)
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, (Action)(() =>
            {
                var msgNota = string.Empty;

                // Proceeds unless a row for this number has already left analysis, so the first
                // callback for a read clears InAnalysis and later ones for the same number skip.
                // With no row at all, Any is false, so the services are still called and the
                // result is logged with no row to mark.
                if (!ListaRFID.Any(p => p.Item.Equals(numeroFormatado) && !p.InAnalysis))
                {
                    var itemExiste = ListaRFID.FirstOrDefault(p => p.Item == numeroFormatado);
                    int index = -1;
                    if (itemExiste != null)
                    {
                        index = ListaRFID.IndexOf(itemExiste);
                        if (ListaRFID[index].InAnalysis)
                            itemExiste.InAnalysis = false;
                    }
                    // This trim can remove the row being processed when it is the 25th, so index
                    // is looked up again.
                    if (ListaRFID.Count == 25)
                    {
                        ListaRFID.RemoveAt(ListaRFID.Count() - 1);
                        index = ListaRFID.IndexOf(itemExiste);
                    }

                    // The last matching registered item is used; none means the tag's group is not
                    // registered, which is reported without calling the routing services.
                    var item = _itemRFIDService.FilterNotPaged(new ItemRFID { TipoAgrupador = tipoGrupo, CodigoDoAgrupador = codigoGrupo }, null).LastOrDefault();

                    if (item != null)
                    {
                        var agrupador = _agrupadorService.LoadById(codigoGrupo);

                        // A group that already has a last tramite is only flagged and logged;
                        // routing is attempted only when CO_ULTIMO_TRAMITE is null.
                        if (agrupador.CO_ULTIMO_TRAMITE != null)
                        {
                            msgNota = string.Format("Item {0}: {1}", numeroFormatado, "Já possui trâmite");
                            if (itemExiste != null)
                                itemExiste.HasTramite = true;
                        }
                        else
                        {
                            // Routes the group with the configured units and system user; a return
                            // of 1 counts as success, and any other value marks the row as an
                            // error.
                            if (_tramitacaoService.TramitarItemEsteiraRFID(UnidadeGealcSedoc, UnidadeSEIMG, UsuarioSistema, codigoGrupo, (TipoGrupo)agrupador.CO_TIPO_GRUPO) == 1)
                            {
                                if (itemExiste != null)
                                    itemExiste.IsSucess = true;
                                msgNota = string.Format("Item {0}: {1}", numeroFormatado, "Tramitado com sucesso");
                            }
                            else
                            {
                                if (itemExiste != null)
                                    itemExiste.IsError = true;
                                msgNota = string.Format("Item {0}: {1}", numeroFormatado, "Erro ao tramitar");
                            }
                        }
                    }
                    else
                    {
                        msgNota = string.Format("Item {0}: {1}", numeroFormatado, "Etiqueta RFID não cadastrada");
                        if (itemExiste != null)
                            itemExiste.NotHasRFID = true;
                    }

                    LogWrite(msgNota);

                    // Removing and reinserting the row at the same index makes the
                    // ObservableCollection raise change notifications for it, so views bound to
                    // the collection pick up the new flags. An index of -1, from a row that was
                    // trimmed away or never existed, skips this.
                    if (index > -1)
                    {
                        ListaRFID.RemoveAt(index);
                        ListaRFID.Insert(index, itemExiste);
                    }
                }
                // A disconnect may happen while this callback waits to run; the list is then
                // cleared so rows from reads processed after it do not remain.
                if(!IsEnableDisconnect)
                {
                    ListaRFID.Clear();
                }

                RaisePropertyChanged(() => ListaRFID);
            }));
        }

        /// <summary>
        /// Clears the rows only; the reader keeps reading, so tags still in range are added again
        /// on their next read.
        /// </summary>
        private void LimparCampos()
        {
            ListaRFID.Clear();
        }


        private void OnCloseTabEvent(TabEventArgs obj)
        {
            // Reached only for this instance's tab through the subscription filter; disconnecting
            // through the command also clears the list and writes a log entry.
            if (DesconectarAntenaCmd != null)
                DesconectarAntenaCmd.Execute(null);
        }
    }
}
