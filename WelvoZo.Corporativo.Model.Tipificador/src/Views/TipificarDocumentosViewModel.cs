/*
 * The classifier: for one document it opens a classifier log (LogTipificadorService), takes image
 * files chosen by the operator and loads each into the document through LoadTipificadorService,
 * listing the images loaded as RlImagemDocumento rows of that log. The log is closed when the
 * shell closes the tab (CloseTabEvent carrying this view model's Guid).
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Core.Security;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.LoadTipificadorService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using WelvoZo.ProverImagem.Model;

namespace WelvoZo.Corporativo.Model.Tipificador.Views
{
    /// <summary>
    /// Non-shared export, so each classifier tab gets its own instance with its own Guid, its own
    /// log and its own lists; nothing here is shared between two open tabs.
    /// </summary>
    [Export(typeof(TipificarDocumentosViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TipificarDocumentosViewModel : CLViewModelBase, ITabDefinition
    {
        /// <summary>
        /// The system code that the other manual image loads of the application send.
        /// </summary>
        private const int CO_SISTEMA = 69;

        private readonly IEventAggregator _eventAggregator;
        private readonly ILoadTipificadorService _loadTipificadorService;
        private readonly ILogTipificadorService _logTipificadorService;

        /// <summary>
        /// The screen's thread, where the lists are changed while the images load on a worker.
        /// </summary>
        private readonly SynchronizationContext _contexto = SynchronizationContext.Current;

        private TB_DOCUMENTOS _documento;
        private CLIdentity _usuario;
        /// <summary>
        /// The open classifier log, null until DefineTab succeeds. It also acts as the guard:
        /// DefineTab opens at most one log per instance, Tipificar refuses to load without it, and
        /// OnCloseTab closes only when it exists.
        /// </summary>
        private TaLogTipificador _log;
        private string _situacao = string.Empty;

        [ImportingConstructor]
        public TipificarDocumentosViewModel(IEventAggregator eventAggregator, ILoadTipificadorService loadTipificadorService, ILogTipificadorService logTipificadorService)
        {
            _eventAggregator = eventAggregator;
            _loadTipificadorService = loadTipificadorService;
            _logTipificadorService = logTipificadorService;

            Imagens = new ObservableCollection<TbImagem>();
            Tipificadas = new ObservableCollection<RlImagemDocumento>();

            AdicionarImagensCmd = new DelegateCommand(AdicionarImagens);
            RemoverImagemCmd = new DelegateCommand<object>(o => Imagens.Remove(o as TbImagem));
            TipificarCmd = new AsyncCommand<string, string>(Tipificar);
            // Situacao shows the exception's message when Tipificar threw, otherwise the summary
            // string it returned. After a failure part of the images may already be loaded: they
            // are in Tipificadas, and the rest are still in Imagens.
            TipificarCmd.WorkedCompleted += (s, e) => Situacao = e.Error != null ? e.Error.Message : (string)e.Result;

            // The Guid must exist before the subscription below, because the filter compares each
            // event's GUID with it; the shell sends the same value when it closes this tab.
            Guid = Guid.NewGuid();
            // The third argument keeps a strong reference to this view model, so the subscription
            // outlives the tab until OnCloseTab removes it. The filter means that closing any
            // other tab never reaches this instance.
            _eventAggregator.GetEvent<CloseTabEvent>().Subscribe(OnCloseTab, ThreadOption.PublisherThread, true, e => e.GUID == Guid);
        }

        public TB_DOCUMENTOS Documento
        {
            get { return _documento; }
            private set
            {
                _documento = value;
                RaisePropertyChanged(() => Documento);
            }
        }

        /// <summary>
        /// The files chosen and not loaded yet.
        /// </summary>
        public ObservableCollection<TbImagem> Imagens { get; private set; }

        /// <summary>
        /// The images loaded into the document under this log, in the order they were loaded.
        /// </summary>
        public ObservableCollection<RlImagemDocumento> Tipificadas { get; private set; }

        public string Situacao
        {
            get { return _situacao; }
            set
            {
                _situacao = value;
                RaisePropertyChanged(() => Situacao);
            }
        }

        public ICommand AdicionarImagensCmd { get; private set; }
        public ICommand RemoverImagemCmd { get; private set; }
        public AsyncCommand<string, string> TipificarCmd { get; private set; }

        /// <summary>
        /// Ignores anything that is not a TB_DOCUMENTOS, and ignores every call after a log is
        /// open. If OpenLogTipificador throws, _log stays null and Tipificar answers that no
        /// document is open.
        /// </summary>
        public void DefineTab(object parameter)
        {
            TB_DOCUMENTOS documento = parameter as TB_DOCUMENTOS;
            if (documento == null || _log != null)
                return;

            Documento = documento;
            _usuario = UsuarioWPF.GetUser();
            long coLog = _logTipificadorService.OpenLogTipificador(documento.CO_SEQ_DOCUMENTO, _usuario.CodUsuario);
            _log = new TaLogTipificador
            {
                CoSeqLogTipificador = (int)coLog,
                CoDocumentoPai = (int)documento.CO_SEQ_DOCUMENTO,
                CoUsuario = (int)_usuario.CodUsuario,
                DtInicial = DateTime.Now
            };
        }

        /// <summary>
        /// Takes the first TB_DOCUMENTOS among the dictionary's values. With none, it passes null,
        /// and the other overload returns without opening a log.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
            DefineTab(parameters.Values.OfType<TB_DOCUMENTOS>().FirstOrDefault());
        }

        /// <summary>
        /// A cancelled dialog leaves Imagens as it was. Picking the same file twice adds two rows,
        /// and each row is loaded separately. For "C:\scan\p1.tif" the extension stored is "TIF":
        /// the dot is dropped and the text is upper-cased.
        /// </summary>
        private void AdicionarImagens()
        {
            Microsoft.Win32.OpenFileDialog dialogo = new Microsoft.Win32.OpenFileDialog
            {
                Multiselect = true,
                Filter = "Imagens|*.tif;*.tiff;*.jpg;*.jpeg;*.png;*.bmp;*.pdf|Todos os arquivos|*.*"
            };
            if (dialogo.ShowDialog() != true)
                return;

            foreach (string arquivo in dialogo.FileNames)
            {
                Imagens.Add(new TbImagem
                {
                    DsCAminhoImagem = arquivo,
                    DsExtensao = Path.GetExtension(arquivo).TrimStart('.').ToUpper(),
                    NuTamanho = (int)new FileInfo(arquivo).Length
                });
            }
        }

        /// <summary>
        /// Loads every chosen file into the document, in list order; runs on a worker thread, so
        /// the lists are changed on the screen's thread. An image leaves Imagens only once loaded.
        /// </summary>
        private string Tipificar(string parametro)
        {
            if (_log == null)
                return "Nenhum documento aberto para tipificação.";

            // Tipificar copies the user and takes a snapshot of Imagens. The loop enumerates this
            // copy while loaded images are being removed from the real collection on the screen's
            // thread, which would break an enumeration of the live list.
            CLIdentity usuario = _usuario;
            List<TbImagem> imagens = Imagens.ToList();
            foreach (TbImagem imagem in imagens)
            {
                // One timestamp per image. It is sent as the scan, index and classify dates, and
                // it becomes the row's DtTipificacao, so all four values agree.
                DateTime agora = DateTime.Now;
                // Each file is read whole and sent in its own call. The CoControleOrigem setting
                // is parsed on every image; if it is missing or not a number, int.Parse throws and
                // ends the loop with that exception's message.
                long coImagem = _loadTipificadorService.LoadImage(new LoadImageDataContract
                {
                    CoDocumento = _documento.CO_SEQ_DOCUMENTO,
                    ProTipoDoc = "DOCUMENTO",
                    OperadorDigitalizador = usuario.Login,
                    OperadorIndexador = usuario.Login,
                    OperadorTipificador = usuario.Login,
                    CodOperadorDigitalizador = (long)usuario.CodUsuario,
                    CodOperadorIndexador = (long)usuario.CodUsuario,
                    CodOperadorTipificador = (long)usuario.CodUsuario,
                    DtDigitalizacao = agora,
                    DtIndexacao = agora,
                    DtTipificador = agora,
                    Extensao = imagem.DsExtensao,
                    CoSistema = CO_SISTEMA,
                    Origem = _documento.CO_UNIDADE_ORIGEM,
                    Manual = true,
                    ImageArray = File.ReadAllBytes(imagem.DsCAminhoImagem),
                    CodOrigemImagem = int.Parse(ConfigurationManager.AppSettings["CoControleOrigem"])
                });

                RlImagemDocumento rl = new RlImagemDocumento
                {
                    CoImagem = (int)coImagem,
                    CoDocumento = (int)_documento.CO_SEQ_DOCUMENTO,
                    CopLogTipificador = _log.CoSeqLogTipificador,
                    DtTipificacao = agora
                };
                // Send is synchronous, so the worker waits until the row is listed before it loads
                // the next image. NuOrdem is taken from the count on the screen's thread: with 2
                // rows already listed, the next row gets 3.
                NaTela(() =>
                {
                    rl.NuOrdem = Tipificadas.Count + 1;
                    Tipificadas.Add(rl);
                    Imagens.Remove(imagem);
                });
            }
            // This line is reached only when every image in the snapshot loaded, so the count
            // reported is the snapshot's size.
            return string.Format("{0} imagem(ns) tipificada(s).", imagens.Count);
        }

        private void NaTela(Action acao)
        {
            // When the view model was built on a thread with no synchronization context, the list
            // changes run inline on the worker.
            if (_contexto == null)
                acao();
            else
                _contexto.Send(o => acao(), null);
        }

        /// <summary>
        /// Unsubscribing is needed because the subscription holds a strong reference. If no log was
        /// ever opened, the service is not called; otherwise the log is closed on the service and
        /// only then stamped locally with its end time.
        /// </summary>
        private void OnCloseTab(TabEventArgs e)
        {
            _eventAggregator.GetEvent<CloseTabEvent>().Unsubscribe(OnCloseTab);
            if (_log != null)
            {
                _logTipificadorService.CloseLogTipificador(_log.CoSeqLogTipificador);
                _log.DtFinal = DateTime.Now;
            }
        }
    }
}
