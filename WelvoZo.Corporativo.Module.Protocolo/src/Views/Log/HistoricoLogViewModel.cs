/*
 * Loads the audit history, linked images and printed labels of the current Documento and exposes
 * them both as typed collections and as grid-ready lists. When DocumentoChanged fires for a
 * document with a positive sequence code, a BackgroundWorker runs LoadHistoricosEtiquetas away
 * from the UI thread. IsBusy stays true until the worker completes, and any exception it raised is
 * shown in a message box. The Historico and ListaImagensDocumento setters rebuild HistoricoBind
 * and ImagensBind. Image rows are paired with the digitizing user's name through a cache guarded
 * by a lock. Four synthetic creation rows are placed ahead of the real history records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using System.Collections.ObjectModel;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Constant;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.Corporativo.ServiceClient.HistoricoService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;

using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.ServiceClient.ControleService;
using WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService;
using WelvoZo.ProverImagem.Model.Pesquisa;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Util.Paginacao;
using Documento = WelvoZo.Corporativo.POCO.Pesquisa.Documento;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Log
{
    /// <summary>
    /// Classe responsável por manipular dados de exibição do histórico do documento.
    /// </summary>
    [Export(typeof(HistoricoLogViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class HistoricoLogViewModel : DocNewViewModelBase
    {
        #region Variaveis
        private readonly IHistoricoService _historicoService;
        private readonly IControleService _controleService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        public readonly IEmpresaService _empresaService;
        public readonly IImagemDocumentoService _imagemDocumentoService;
        public readonly IUsuarioService _usuarioService;

        /// <summary>
        /// Maps a user code to that user's name. Entries are added only when the service finds the
        /// user, so an unknown code triggers a new service call on every lookup.
        /// </summary>
        Dictionary<decimal, string> usuarioImagens = new Dictionary<decimal, string>();
        

        #region Variaveis de Apresentação

        private IList _historicoBind;
        private IList _imagensBind;

        private ObservableCollection<TB_HISTORICO> _historico;

        private ObservableCollection<TB_ETIQUETA_IMPRESSAO> _listaEtiquetasDocumento;

        private ObservableCollection<RL_IMAGEM_DOCUMENTO> _listaImagensDocumento;

        private bool _wasIncluded;
        private bool _wasDeleted;
        private bool _wasUpdated;
        private bool _isBusy;
        private Historico _filter;

        #endregion

        /// <summary>
        /// Holds the user most recently returned by DefineNomeUsuario. It is written only inside
        /// the lock on usuarioImagens.
        /// </summary>
        private TB_USUARIO tbUsuario;

        #endregion

        #region Propriedades de Apresentação

        #region IList de apresentação no grid

        /// <summary>
        /// Lista do histórico para apresentação no grid.
        /// </summary>
        public IList HistoricoBind
        {
            get { return _historicoBind; }
            set
            {
                _historicoBind = value;
                RaisePropertyChanged(() => HistoricoBind);
            }
        }

        /// <summary>
        /// Lista das imagens, com o nome do usuário digitalizador, para apresentação no grid.
        /// </summary>
        public IList ImagensBind
        {
            get { return _imagensBind; }
            set
            {
                _imagensBind = value;
                RaisePropertyChanged(() => ImagensBind);
            }
        }

        #endregion


        /// <summary>
        /// Propridade que controla a lista do historico
        /// </summary>
        public ObservableCollection<TB_HISTORICO> Historico
        {
            get { return _historico; }
            set
            {
                _historico = value;
                // Select here throws if the value is null. The grid list is a snapshot, so later
                // Insert calls on the collection reach HistoricoBind only when this setter runs
                // again.
                HistoricoBind = value.Select(x => new HistoricoGrideVO(x)).ToList();
                RaisePropertyChanged(() => Historico);
            }
        }

        /// <summary>
        /// Propridade que controla a lista de etiquetas
        /// </summary>
        public ObservableCollection<TB_ETIQUETA_IMPRESSAO> ListaEtiquetasDocumento
        {
            get { return _listaEtiquetasDocumento; }
            set
            {
                _listaEtiquetasDocumento = value;
                RaisePropertyChanged(() => ListaEtiquetasDocumento);
            }
        }

        /// <summary>
        /// Propridade que controla a lista de imagens
        /// </summary>
        public ObservableCollection<RL_IMAGEM_DOCUMENTO> ListaImagensDocumento
        {
            get { return _listaImagensDocumento; }
            set
            {
                _listaImagensDocumento = value;

                // Each image link needs its TB_IMAGEM loaded, which PreencheImagens requests
                // through its "TB_IMAGEM" include. Images that share a digitizer code cost one
                // service call, and the rest are served from the cache.
                ImagensBind = value.Select(x => new VO<RL_IMAGEM_DOCUMENTO, string>(x, DefineNomeUsuario(x.TB_IMAGEM.CO_USUARIO_DIGITALIZADOR))).ToList();
                
                RaisePropertyChanged(() => ListaImagensDocumento);
            }
        }

        /// <summary>
        /// Propridade que indica caso tenha insido realizada inclusão
        /// </summary>
        public bool WasIncluded
        {
            get { return _wasIncluded; }
            set
            {
                _wasIncluded = value;
                RaisePropertyChanged(() => WasIncluded);
            }
        }

        /// <summary>
        /// Propridade que indica caso tenha sido realizada exclusão
        /// </summary>
        public bool WasDeleted
        {
            get { return _wasDeleted; }
            set
            {
                _wasDeleted = value;
                RaisePropertyChanged(() => WasDeleted);
            }
        }

        /// <summary>
        /// Propridade que indica caso tenha sido realizada atualização
        /// </summary>
        public bool WasUpdated
        {
            get { return _wasUpdated; }
            set
            {
                _wasUpdated = value;
                RaisePropertyChanged(() => WasUpdated);
            }
        }
        
        /// <summary>
        /// Propridade que indica caso tenha sido realizada processamento da consulta
        /// </summary>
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
        /// Propridade que representa o filtro para pesquisa no historico
        /// </summary>
        public Historico Filter
        {
            get { return _filter; }
            // No change notification is raised here; the value only serves as the query that
            // PreencheHistorico passes to the history service.
            set { _filter = value; }
        }

        /// <summary>
        /// Built in RegisterCommand around LoadHistoricosEtiquetas, whose parameter is ignored, so
        /// the command argument has no effect.
        /// </summary>
        public AsyncCommand<string, string> LoadHistoricoEtiquetaCmd { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para inicializar a VM do histórico do documento.
        /// Os serviços utilizados na view são atribuídos
        /// às variáveis de escopo da classe VM e os comandos são registrados.
        /// </summary>
        [ImportingConstructor]
        public HistoricoLogViewModel(IRegionManager regionManager,
                                    IEmpresaService empresaService,
                                    IEventAggregator eventAggregator,
                                    IHistoricoService historicoService,
                                    IControleService controleService,
                                    IImagemDocumentoService imagemDocumentoService,
                                    IUsuarioService usuarioService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _historicoService = historicoService;
            _empresaService = empresaService;
            _controleService = controleService;
            _imagemDocumentoService = imagemDocumentoService;
            _usuarioService = usuarioService;
            RegisterCommand();
            // Loading is driven only by this event; nothing is fetched at construction.
            DocumentoChanged += HistoricoLogViewModel_DocumentoChanged;
        }

        void HistoricoLogViewModel_DocumentoChanged(object sender, EventArgs e)
        {
            // With no document, or a code of zero or less, nothing is reloaded and the collections
            // keep their previous contents.
            if (Documento != null && Documento.CO_SEQ_DOCUMENTO > 0)
            {
                IsBusy = true;
                System.ComponentModel.BackgroundWorker bWorker = new System.ComponentModel.BackgroundWorker();
                bWorker.DoWork += new DoWorkEventHandler(bWorker_DoWork);
                bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWorker_RunWorkerCompleted);
                // DoWork runs on a thread-pool thread. The completion handler is raised through
                // the synchronization context captured here, which is the UI thread when the event
                // fires there.
                bWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Clears the busy flag even if the load threw; an error in e.Error is shown to the user.
        /// </summary>
        void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsBusy = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is ignored and the returned empty string is discarded.
            LoadHistoricosEtiquetas(null);
        }

        /// <summary>
        /// Inicializa os comandos utilizados pela classe VM.
        /// </summary>
        private void RegisterCommand()
        {
            LoadHistoricoEtiquetaCmd = new AsyncCommand<string, string>(LoadHistoricosEtiquetas);
        }

        private string DefineNomeUsuario(decimal item)
        {
            // The lock makes the cache check, the service lookup and the insertion one step, so
            // parallel calls cannot add the same key twice.
            lock (usuarioImagens)
            {
            // Example: on the first call with code 42 the service is queried and the returned name
            // is stored under the returned user's code; a later call with 42 returns the cached
            // name.
            if (usuarioImagens.Any(p => p.Key.Equals(item)))
            {
                return usuarioImagens.First(p => p.Key.Equals(item)).Value;
            }
            else
            {
                tbUsuario = _usuarioService.CapturarUsuarioId(item);
                if (tbUsuario != null)
                {
                    usuarioImagens.Add(tbUsuario.CO_SEQ_USUARIO, tbUsuario.DS_NOME);
                    return tbUsuario.DS_NOME;
                }
                // An unresolved user leaves the image row with an empty name.
                return string.Empty;
            }
            }
        }

        public string LoadHistoricosEtiquetas(object obj)
        {
            // The loads run in the order history, images, labels, and each one replaces its whole
            // collection.
            if (Documento.CO_SEQ_DOCUMENTO > 0)
            {
                PreencheHistorico();

                PreencheImagens();

                PreencherEtiquetas();
            }
            return string.Empty;
        }
        
        private void PreencheImagens()
        {
            ImagemDocumento imagemFilter = new ImagemDocumento
            {
                CodigoDocumento = Documento.CO_SEQ_DOCUMENTO
            };

            var includes = new[] { "TB_IMAGEM" };

            // One page of up to 10000 records fetches every image in a single call, provided the
            // document has no more links than that. The page object is passed by reference, so the
            // service may update it.
            PaginacaoControl paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 10000, };

            // The image code breaks ties between links with the same typification date, keeping
            // the order stable.
            ListaImagensDocumento = new ObservableCollection<RL_IMAGEM_DOCUMENTO>(_imagemDocumentoService.Filter(imagemFilter,
                                                                                                                                                    ref paginacao,
                                                                                                                                                    includes).OrderBy(x => x.DT_TIPIFICACAO).ThenBy(p=>p.CO_IMAGEM).ToList());
        }

        private void PreencheHistorico()
        {
            Filter = new Historico
            {
                Documento = new POCO.Pesquisa.Documento
                {
                    Codigo = Documento.CO_SEQ_DOCUMENTO
                }
            };

            // These paths are loaded together with each history row so the grid can show user,
            // metadata type, field name and reason.
            var mets = new ObservableCollection<string> { "VW_USUARIO", "RL_DOCUMENTO_METADATA.VW_TIPO_METADATA", "TB_DICIONARIO_DADOS", "TB_MOTIVO" };
            ObservableCollection<TB_HISTORICO> hlist = _historicoService.FilterNotPaged(Filter, mets);
            // Sorting by sequence code lists the real records in the order they were stored.
            Historico = new ObservableCollection<TB_HISTORICO>(hlist.OrderBy(x => x.CO_SEQ_HISTORICO).ToList());

            #region FAKE REGISTER DOCUMENTO
            // The four synthetic Cadastro rows occupy indexes 0 to 3, ahead of every real record.
            // They show number, creation date, unit and user, and all are dated DT_CRIACAO and
            // credited to the document's user.
            TB_HISTORICO fakeHistorico = new TB_HISTORICO() { TP_OPERACAO = (byte)OperacaoDocumento.Cadastro, DT_ALTERACAO = Documento.DT_CRIACAO, VW_USUARIO = Documento.VW_USUARIO, TB_DICIONARIO_DADOS = new TB_DICIONARIO_DADOS { DS_CAMPO = "Criação DC" }, TX_NOVO = Documento.NUMERO_FORMATADO };
            Historico.Insert(0, fakeHistorico);

            // The date is written in day/month/year order with a 24-hour time, for example
            // 05/03/2021 14:07:09.
            fakeHistorico = new TB_HISTORICO() { TP_OPERACAO = (byte)OperacaoDocumento.Cadastro, DT_ALTERACAO = Documento.DT_CRIACAO, VW_USUARIO = Documento.VW_USUARIO, TB_DICIONARIO_DADOS = new TB_DICIONARIO_DADOS { DS_CAMPO = "Data Cadastro" }, TX_NOVO = Documento.DT_CRIACAO.ToString("dd/MM/yyyy HH:mm:ss") };
            Historico.Insert(1, fakeHistorico);

            // Uses the loaded unit navigation if present; otherwise it fetches the unit by
            // CO_UNIDADE_CADASTRO from the company service.
            fakeHistorico = new TB_HISTORICO() { TP_OPERACAO = (byte)OperacaoDocumento.Cadastro, DT_ALTERACAO = Documento.DT_CRIACAO, VW_USUARIO = Documento.VW_USUARIO, TB_DICIONARIO_DADOS = new TB_DICIONARIO_DADOS { DS_CAMPO = "Unidade Cadastro" }, TX_NOVO = Documento.VW_UNIDADE_CADASTRO == null ? _empresaService.CapturarUnidade(Documento.CO_UNIDADE_CADASTRO).DS_NOME_UNIDADE : Documento.VW_UNIDADE_CADASTRO.DS_NOME_UNIDADE };
            Historico.Insert(2, fakeHistorico);

            // When no user is loaded on the document, the value shown is empty.
            fakeHistorico = new TB_HISTORICO() { TP_OPERACAO = (byte)OperacaoDocumento.Cadastro, DT_ALTERACAO = Documento.DT_CRIACAO, VW_USUARIO = Documento.VW_USUARIO, TB_DICIONARIO_DADOS = new TB_DICIONARIO_DADOS { DS_CAMPO = "Usuário Cadastro" }, TX_NOVO = Documento.VW_USUARIO != null ? Documento.VW_USUARIO.DS_NOME : string.Empty };
            Historico.Insert(3, fakeHistorico);

            // Assigning the same collection runs the setter again. This rebuilds HistoricoBind so
            // it includes the four inserted rows and raises the change notification.
            Historico = Historico;
            #endregion
        }

        private void PreencherEtiquetas()
        {
            Etiqueta etiqueta = new Etiqueta
            {
                Documento = new POCO.Pesquisa.Documento
                {
                    Codigo = Documento.CO_SEQ_DOCUMENTO
                }
            };

            var includes = new ObservableCollection<string> { "VW_USUARIO" };

            // The labels come back with their user view loaded and are assigned as returned,
            // without sorting.
            ListaEtiquetasDocumento = _controleService.FilterLabelPrintingNotPaged(etiqueta, includes);
        }

        #endregion
    }
}
