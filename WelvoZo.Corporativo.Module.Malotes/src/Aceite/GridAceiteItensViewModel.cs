using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Pacote;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.ProverImagem.Model.Retorno;
using WelvoZo.Util.Paginacao;
using EventAggregator = Microsoft.Practices.Prism.Events.EventAggregator;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Path = System.IO.Path;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Aceite
{
    /// <summary>
    /// Classe GridAceiteItensViewModel.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
	[Export(typeof (GridAceiteItensViewModel))]
	public class GridAceiteItensViewModel : AceiteViewModelBase
	{
		#region Attributes

		/// <summary>
		/// The _event aggregator
		/// </summary>
		private readonly IEventAggregator _eventAggregator;

		/// <summary>
		/// The _tramite service
		/// </summary>
		private readonly ITramitacaoService _tramiteService;

		/// <summary>
		/// The _emprestimo service
		/// </summary>
		private readonly IEmprestimoService _emprestimoService;

		/// <summary>
		/// The _documento service
		/// </summary>
		private readonly IDocumentoService _documentoService;

		/// <summary>
		/// The _image service
		/// </summary>
		private readonly IDistribuirImageService _imagemService;

		/// <summary>
		/// The _agrupador service
		/// </summary>
		private readonly IAgrupadorService _agrupadorService;

		/// <summary>
		/// The _lista tramite
		/// </summary>
		private ObservableCollection<TB_TRAMITE> _listaTramite;

		/// <summary>
		/// The _divergencia cmd
		/// </summary>
		private ICommand _divergenciaCmd;

		/// <summary>
		/// The _encerrar acompanhamento tramite cmd
		/// </summary>
		private ICommand _encerrarAcompanhamentoTramiteCmd;

		/// <summary>
		/// The _apresentar documento pacotes CMD
		/// </summary>
		private ICommand _apresentarDocumentoPacotesCMD;

		/// <summary>
		/// The _acompanha tramite outros
		/// </summary>
		private ICommand _acompanhaTramiteOutros;

		/// <summary>
		/// The _extraviar CMD
		/// </summary>
		private ICommand _extraviarCMD;

		/// <summary>
		/// The _atualiza numero imagens pacote command
		/// </summary>
		private ICommand _atualizaNumeroImagensPacoteCmd;

		/// <summary>
		/// The visualizar digitalizacao CMD
		/// </summary>
		public ICommand VisualizarDigitalizacaoCmd;

		/// <summary>
		/// The baixar PDF CMD
		/// </summary>
		public ICommand BaixarPdfCmd;

		/// <summary>
		/// The open file CMD
		/// </summary>
		public ICommand OpenFileCmd;

		/// <summary>
		/// The _pg control
		/// </summary>
		private PaginacaoControl _pgControl = new PaginacaoControl();
		/// <summary>
		/// The _co tramite
		/// </summary>
		private long _coTramite;

		/// <summary>
		/// The _total registros itens
		/// </summary>
		private int _totalRegistrosItens;

		/// <summary>
		/// The _divergencia
		/// </summary>
		private string _divergencia;

		/// <summary>
		/// The _tr tramite
		/// </summary>
		private TB_TRAMITE _trTramite;

		/// <summary>
		/// The _tipo conversa tramite
		/// </summary>
		private Enum _tipoConversaTramite;

		/// <summary>
		/// The _parametro tramite
		/// </summary>
		private Tramite _parametroTramite = new Tramite();

		/// <summary>
		/// The _is busy
		/// </summary>
		private bool _isBusy;

		/// <summary>
		/// The _tramite selecionado
		/// </summary>
		private TB_TRAMITE _tramiteSelecionado = new TB_TRAMITE();

		/// <summary>
		/// The _can apresentar mensagem
		/// </summary>
		private bool _canApresentarMensagem = true;

        /// <summary>
        /// The _number of image
        /// </summary>
        private int _numeroImagensPacote;
		#endregion Attributes
		#region Properties

		/// <summary>
		/// Gets or sets the lista tramite.
		/// </summary>
		/// <value>The lista tramite.</value>
		public ObservableCollection<TB_TRAMITE> ListaTramite
		{
			get { return _listaTramite; }
			set
			{
				_listaTramite = value;
				RaisePropertyChanged(() => ListaTramite);
			}
		}

		/// <summary>
		/// Gets the aceitar tramite CMD.
		/// </summary>
		/// <value>The aceitar tramite CMD.</value>
		public ICommand AceitarTramiteCmd { get; private set; }

		/// <summary>
		/// Gets or sets the divergencia CMD.
		/// </summary>
		/// <value>The divergencia CMD.</value>
		public ICommand DivergenciaCmd
		{
			get { return _divergenciaCmd; }
			set
			{
				_divergenciaCmd = value;
				RaisePropertyChanged(() => DivergenciaCmd);
			}
		}

		/// <summary>
		/// Gets or sets the encerrar acompanhamento tramite CMD.
		/// </summary>
		/// <value>The encerrar acompanhamento tramite CMD.</value>
		public ICommand EncerrarAcompanhamentoTramiteCmd
		{
			get { return _encerrarAcompanhamentoTramiteCmd; }
			set { _encerrarAcompanhamentoTramiteCmd = value; }
		}

		/// <summary>
		/// Gets or sets the apresentar documento pacotes CMD.
		/// </summary>
		/// <value>The apresentar documento pacotes CMD.</value>
		public ICommand ApresentarDocumentoPacotesCMD
		{
			get { return _apresentarDocumentoPacotesCMD; }
			set
			{
				_apresentarDocumentoPacotesCMD = value;
				RaisePropertyChanged(() => ApresentarDocumentoPacotesCMD);
			}
		}

		/// <summary>
		/// Gets or sets the acompanha tramite outros CMD.
		/// </summary>
		/// <value>The acompanha tramite outros CMD.</value>
		public ICommand AcompanhaTramiteOutrosCmd
		{
			get { return _acompanhaTramiteOutros; }
			set { _acompanhaTramiteOutros = value; }
		}

		/// <summary>
		/// Gets the extraviar CMD.
		/// </summary>
		/// <value>The extraviar CMD.</value>
		public ICommand ExtraviarCMD
		{
			get { return _extraviarCMD; }
		}

		/// <summary>
		/// Gets the atualiza numero imagens pacote CMD.
		/// </summary>
		/// <value>The atualiza numero imagens pacote CMD.</value>
		public ICommand AtualizaNumeroImagensPacoteCmd
		{
			get { return _atualizaNumeroImagensPacoteCmd; }
		}

		/// <summary>
		/// Gets or sets the close all window CMD.
		/// </summary>
		/// <value>The close all window CMD.</value>
		public ICommand CloseAllWindowCMD { get; set; }

		/// <summary>
		/// Gets or sets the co tramite.
		/// </summary>
		/// <value>The co tramite.</value>
		public long CoTramite
		{
			get { return _coTramite; }
			set
			{
				_coTramite = value;
				RaisePropertyChanged(() => CoTramite);
			}
		}

		/// <summary>
		/// Gets or sets the total registros itens.
		/// </summary>
		/// <value>The total registros itens.</value>
		public int TotalRegistrosItens
		{
			get { return _totalRegistrosItens; }
			set { _totalRegistrosItens = value; }
		}

		/// <summary>
		/// Gets or sets the pg control.
		/// </summary>
		/// <value>The pg control.</value>
		public PaginacaoControl PgControl
		{
			get { return _pgControl; }
			set { _pgControl = value; }
		}

		/// <summary>
		/// Gets or sets the divergencia.
		/// </summary>
		/// <value>The divergencia.</value>
		public string Divergencia
		{
			get { return _divergencia; }
			set
			{
				_divergencia = value;
				RaisePropertyChanged(() => Divergencia);
			}
		}

		/// <summary>
		/// Gets or sets the tr tramite.
		/// </summary>
		/// <value>The tr tramite.</value>
		public TB_TRAMITE TrTramite
		{
			get { return _trTramite; }
			set { _trTramite = value; }
		}

		/// <summary>
		/// Gets or sets the tipo conversa tramite.
		/// </summary>
		/// <value>The tipo conversa tramite.</value>
		public Enum TipoConversaTramite
		{
			get { return _tipoConversaTramite; }
			set { _tipoConversaTramite = value; }
		}

		/// <summary>
		/// Gets or sets the parametro tramite.
		/// </summary>
		/// <value>The parametro tramite.</value>
		public Tramite ParametroTramite
		{
			get { return _parametroTramite; }
			set
			{
				_parametroTramite = value;
				RaisePropertyChanged(() => ParametroTramite);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is busy.
		/// </summary>
		/// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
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
		/// Gets or sets the tramite selecionado.
		/// </summary>
		/// <value>The tramite selecionado.</value>
		public TB_TRAMITE TramiteSelecionado
		{
			get { return _tramiteSelecionado; }
			set
			{
				_tramiteSelecionado = value;
				RaisePropertyChanged(() => TramiteSelecionado);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance can apresenta mensagem.
		/// </summary>
		/// <value><c>true</c> if this instance can apresenta mensagem; otherwise, <c>false</c>.</value>
		public bool CanApresentaMensagem
		{
			get { return _canApresentarMensagem; }
			set
			{
				_canApresentarMensagem = value;
				RaisePropertyChanged(() => CanApresentaMensagem);
			}
		}

        /// <summary>
        /// Gets or sets the number image the package.
        /// </summary>
        /// <value>The number image package.</value>
        public int NumeroImagensPacote
        {
            get { return _numeroImagensPacote; }
            set
            {
                _numeroImagensPacote = value;
                RaisePropertyChanged(() => NumeroImagensPacote);
            }
        }

		/// <summary>
		/// Gets or sets the doc selecionado.
		/// </summary>
		/// <value>The doc selecionado.</value>
		public TB_DOCUMENTOS DocSelecionado { get; set; }

		/// <summary>
		/// Gets or sets the filtrar tramites pendentes command.
		/// </summary>
		public AsyncCommand<string, string> FiltrarTramitesPendentes { get; set; }

		#endregion Properties

		#region Métodos

		/// <summary>
		/// Initializes a new instance of the <see cref="GridAceiteItensViewModel" /> class.
		/// </summary>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="tramiteService">The tramite service.</param>
		/// <param name="documentoService">The documento service.</param>
		/// <param name="imagemService">The imagem service.</param>
		/// <param name="emprestimoService">The emprestimo service.</param>
		/// <param name="agrupadorService">The agrupador service.</param>
		[ImportingConstructor]
		public GridAceiteItensViewModel(IEventAggregator eventAggregator, ITramitacaoService tramiteService,
			IDocumentoService documentoService, IDistribuirImageService imagemService,
			IEmprestimoService emprestimoService, IAgrupadorService agrupadorService)
		{
			_eventAggregator = eventAggregator;
			_tramiteService = tramiteService;
			_documentoService = documentoService;
			_imagemService = imagemService;
			_emprestimoService = emprestimoService;
			_agrupadorService = agrupadorService;

			RegistrarCommands();
			Inicialize();

			_eventAggregator
				.GetEvent<DivergenciaCloseEvent>()
				.Subscribe(OnDivergenciaClose, ThreadOption.PublisherThread, false, p => p.GUID == Guid);

			_eventAggregator
				.GetEvent<LacreItemCloseEvent>()
				.Subscribe(OnLacreItemClose, ThreadOption.PublisherThread, false, p => p.GUID == Guid);
            
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;
		}

		/// <summary>
		/// Registrars the commands.
		/// </summary>
		public void RegistrarCommands()
		{
			FiltrarTramitesPendentes = new AsyncCommand<string, string>(FiltrarTramites_Cmd);
			FiltrarTramitesPendentes.WorkedCompleted += FiltrarTramitesPendentes_WorkedCompleted;
		}

		/// <summary>
		/// Atividades quando Filtrar termina a execução.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
		private void FiltrarTramitesPendentes_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs after the background filter finishes. The "no records" message only appears
			// while the parent is on the second tab, and the parent's tab command always runs
			// afterwards.
			if (ParentViewModel != null)
			{
				var parentViewModel = (AceiteViewModel)ParentViewModel;
				if (parentViewModel.TabSelectedIndex == 1)
				{
					if (ListaTramite != null && ListaTramite.Count() == 0)
					{
						MessageBox.Show("Não foram encontrados registros", "Malotes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
				}

				parentViewModel.TabIndexCmd.Execute(null);
			}
		}

		/// <summary>
		/// Filtrars the tramites_ command.
		/// </summary>
		/// <param name="str">The string.</param>
		/// <returns></returns>
		private string FiltrarTramites_Cmd(string str)
		{
			// Busy is set here and set again inside FiltrarTramites. No line in this class clears
			// it.
			IsBusy = true;
			FiltrarTramites();
			return str;
		}

		/// <summary>
		/// Inicializes this instance.
		/// </summary>
		public void Inicialize()
		{
			_divergenciaCmd = new DelegateCommand<object>(ApresentaDivergencia);
			_apresentarDocumentoPacotesCMD = new DelegateCommand<object>(ApresentaDocumentoPacotes);
			_acompanhaTramiteOutros = new DelegateCommand<object>(AcompanhaTramiteOutros);
			_encerrarAcompanhamentoTramiteCmd = new DelegateCommand<object>(EncerrarAcompanhamentoTramite);
			AceitarTramiteCmd = new DelegateCommand<object>(AceitarTramite);
			_extraviarCMD = new DelegateCommand<object>(Extraviar);
			_atualizaNumeroImagensPacoteCmd = new DelegateCommand<object>(AtualizaNumeroImagensPacote);
			VisualizarDigitalizacaoCmd = new DelegateCommand(VisualizarImagem);
			BaixarPdfCmd = new DelegateCommand(BaixarPdf);
			OpenFileCmd = new DelegateCommand<object>(OpenFile);
		}

		/// <summary>
		/// Buscars the document selecionado.
		/// </summary>
		/// <param name="coDocumento">The co documento.</param>
		public void BuscarDocSelecionado(object coDocumento)
		{
			// The code argument must render as text that long.Parse accepts. Anything else throws
			// out of the command.
			var documentoParam = new Documento { Codigo = long.Parse(coDocumento.ToString()) };

			var pgDoc = new PaginacaoControl();
			pgDoc.RegistrosPorPagina = 25;
			pgDoc.PaginaAtual = 1;

			// Takes only the first match from a single 25-row page. DocSelecionado becomes null
			// when the code matches no document.
			DocSelecionado = _documentoService.FilterAdvanced(new Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario }, documentoParam, ref pgDoc).ToList().FirstOrDefault();
		}

		/// <summary>
		/// Filtrars the tramites.
		/// </summary>
		private void FiltrarTramites()
		{
			IsBusy = true;

			// Loads the pending transfers for ParametroTramite one page at a time. _pgControl is
			// passed by ref, so the service can update the paging state, including TotalRegistros,
			// which is read again further down. The include paths name the related data the loop
			// below reads.
			var list = _tramiteService.FilterPendentLacres(ParametroTramite, ref _pgControl, new ObservableCollection<string>
			{
				"TB_AGRUPADOR.RL_AGRUPADOR_METADATA",
				"TB_AGRUPADOR.TA_TIPO_GRUPO",
				"VW_UNIDADE_DESTINO",
				"VW_UNIDADE_ORIGEM",
				"VW_USUARIO",
				"TA_TRAMITE_CONVERSA",
				"TB_DOCUMENTOS",
                "TB_DOCUMENTOS.RL_DOC_GRUPO.TB_AGRUPADOR",
                "TB_AGRUPADOR.RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI"
			});

			// Computes each row's derived display fields in place before the list is bound.
			// ParametroTramite.UnidadeUsuario.Codigo must have a value here, or .Value throws.
			list.ForEach(x =>
			{
				// Box and medical-exam groups show "-" for the image count. A package asks the
				// image service for its total, which means one service call per package row.
				// Anything else uses the document's own count, or "0" when there is no document.
				if (x.TB_AGRUPADOR?.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.Caixa ||
				    x.TB_AGRUPADOR?.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.ExameMedico)
                {
                    x.QtdeImagens = "-";
                }
                else if (x.TB_AGRUPADOR?.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.Pacote)
				{
					// CO_GRUPO.Value assumes every package transfer carries a group code. A null
					// here throws and ends the whole filter.
					x.QtdeImagens = _imagemService.GetQtdeImagesAgrupador(new Agrupador { Codigo = x.CO_GRUPO.Value }).ToString();
				}
				else
				{
					x.QtdeImagens = x.TB_DOCUMENTOS?.NU_IMAGENS.ToString() ?? "0";
				}

				// Origin is tested before destination. When a transfer both starts and ends in the
				// user's unit, the second test wins and the row is shown as incoming.
				if (x.CO_UNIDADE_ORIGEM == ParametroTramite.UnidadeUsuario.Codigo.Value)
				{
					x.IsEntrada = false;
					x.IsSaida = true;
				}

				if (x.CO_UNIDADE_DESTINO == ParametroTramite.UnidadeUsuario.Codigo.Value)
				{
					x.IsEntrada = true;
					x.IsSaida = false;
				}

				// A message counts as unread when ST_CONVERSA is false and it came from the other
				// side. The user's side is the origin when the user's unit is the origin unit.
				// Example: the user is at the origin and holds three unread messages, two marked
				// ST_REPRESENTANTE true and one false. Only the false one is counted, so the count
				// is 1.
				x.QtdeMsgNaoLida = x.TA_TRAMITE_CONVERSA.Count(a => !a.ST_CONVERSA && a.ST_REPRESENTANTE != (x.CO_UNIDADE_ORIGEM == ParametroTramite.UnidadeUsuario.Codigo.Value));
			});

			ListaTramite = list;

			// A non-empty page resets the running total, and the check below then takes the
			// server's TotalRegistros. On an empty page the previous total is kept unless the
			// server's total is larger.
			if (ListaTramite.Count > 0)
			{
				TotalRegistrosItens = 0;
			}

			if (TotalRegistrosItens < PgControl.TotalRegistros)
			{
				TotalRegistrosItens = PgControl.TotalRegistros;
			}
		}

		/// <summary>
		/// Definirs the qtde mensagem.
		/// </summary>
		/// <param name="listTramites">The list tramites.</param>
		private void DefinirQtdeMensagem(IEnumerable<TB_TRAMITE> listTramites)
		{
			foreach (var tramite in listTramites)
			{
				// Same unread rule as the filter loop, but this one compares against
				// UsuarioWPF.UnidadeUsuario instead of ParametroTramite.
				var stRepresentante = tramite.CO_UNIDADE_ORIGEM == UsuarioWPF.UnidadeUsuario;

				tramite.QtdeMsgNaoLida = tramite.TA_TRAMITE_CONVERSA.Count(a => !a.ST_CONVERSA && a.ST_REPRESENTANTE != stRepresentante);
			}
		}

		/// <summary>
		/// Definirs the icones tramite.
		/// </summary>
		/// <param name="listTramites">The list tramites.</param>
		private void DefineIconesTramite(IEnumerable<TB_TRAMITE> listTramites)
		{
			foreach (var tramite in listTramites)
			{
				// Destination is checked after origin, so a transfer inside one unit ends up
				// marked as incoming.
				if (tramite.CO_UNIDADE_ORIGEM == UsuarioWPF.UnidadeUsuario)
				{
					tramite.IsEntrada = false;
					tramite.IsSaida = true;
				}

				if (tramite.CO_UNIDADE_DESTINO == UsuarioWPF.UnidadeUsuario)
				{
					tramite.IsEntrada = true;
					tramite.IsSaida = false;
				}
			}
		}

		/// <summary>
		/// Definirs the qtde imagens.
		/// </summary>
		/// <param name="listTramiteLacre">The list tramite lacre.</param>
		private void DefinirQtdeImagens(IEnumerable<TB_TRAMITE> listTramiteLacre)
		{
			// Rows with no document are left with whatever QtdeImagens they already had.
			foreach (TB_TRAMITE item in listTramiteLacre.Where(item => item.TB_DOCUMENTOS != null))
			{
				item.QtdeImagens = item.TB_DOCUMENTOS.NU_IMAGENS.ToString();
			}
		}

		/// <summary>
		/// Apresentas the divergencia.
		/// </summary>
		/// <param name="obj">The object.</param>
		private void ApresentaDivergencia(object obj)
		{
			TramiteSelecionado = _tramiteService.LoadById(long.Parse(obj.ToString()));
		}

		/// <summary>
		/// Aceitars the tramite.
		/// </summary>
		/// <param name="coTramite">The co tramite.</param>
		private void AceitarTramite(object coTramite)
		{
			try
			{
				var coTra = long.Parse(coTramite.ToString());

				// Single throws when the code is absent from the loaded list or appears twice. The
				// catch below turns that into a message box. Because of Single, the null check on
				// the next line never takes effect.
				var tramite = ListaTramite.Single(p => p.CO_SEQ_TRAMITE == coTra);

                // Transfers whose group type is described as "lacre" (compared case-insensitively
                // under the current culture) are handed to the parent's seal-acceptance flow and
                // stay in the list. Removal happens later, in OnLacreItemClose.
                if(tramite != null && tramite.TB_AGRUPADOR != null && tramite.TB_AGRUPADOR.TA_TIPO_GRUPO.DS_DESCRICAO.Equals("lacre", StringComparison.CurrentCultureIgnoreCase))
				{
					var parentViewModel = ParentViewModel as AceiteViewModel;

					if (parentViewModel != null)
					{
						parentViewModel.CanEdit = true;
						parentViewModel.CoTramite = tramite.CO_SEQ_TRAMITE;
						parentViewModel.CoLacre = tramite.CO_GRUPO;
						parentViewModel.AceitarItemLacre();
					}
				}
				else
				{
					// Acceptance goes first and the loan return second. A failure inside
					// RealizarDevolução is reported through its own catch, so the row is still
					// removed afterwards.
					_tramiteService.AceitarDivergir(coTra, UsuarioWPF.UnidadeUsuario, (int)UsuarioWPF.GetUser().CodUsuario, Divergencia, false, null);
					RealizarDevolução(tramite);
					ListaTramite.Remove(tramite);
				}
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK);
			}
		}

		/// <summary>
		/// Realizars the devolução.
		/// </summary>
		/// <param name="tramite">The tramite.</param>
		private void RealizarDevolução(TB_TRAMITE tramite)
		{
			// Loan returns apply only when the destination is one of the archive units, either in
			// CodigosArquivosWelvozo or the unit set by the "UnidadeGEALCArquivo" app setting.
			// short.Parse throws when that setting is missing or not numeric, and that exception
			// propagates to the caller, outside the try below.
			if (!CodigosArquivosWelvozo.Contains(tramite.CO_UNIDADE_DESTINO) && tramite.CO_UNIDADE_DESTINO != short.Parse(ConfigurationManager.AppSettings["UnidadeGEALCArquivo"]))
			{
				return;
			}

			try
			{
				var emprestimoItemParametro = new EmprestimoItem { CodigoDocumento = tramite.CO_DOCUMENTO, CodigoGrupo = tramite.CO_GRUPO == null ? null : (long?)tramite.CO_GRUPO };

				// A document code takes precedence over a group code. With neither code positive,
				// nothing is recorded.
				if (tramite.CO_DOCUMENTO != null && tramite.CO_DOCUMENTO > 0)
				{
					emprestimoItemParametro.CodigoDocumento = tramite.CO_DOCUMENTO;
				}
				else if (tramite.CO_GRUPO != null && tramite.CO_GRUPO > 0)
				{
					emprestimoItemParametro.CodigoGrupo = tramite.CO_GRUPO == null ? null : (long?)tramite.CO_GRUPO;
				}
				else
				{
					return;
				}

				bool temEmprestimo = _emprestimoService.VerificaEmprestimoItem(emprestimoItemParametro);

				if (!temEmprestimo)
				{
					return;
				}

				// Records a return event against the most recent loan of the item. A loan existing
				// was confirmed just above.
				var itemEmprestado = _emprestimoService.FilterLastLoanItemNotPaged(emprestimoItemParametro, null);

				var item = new TB_EVENTO_ITEM
				{
					CO_EMPRESTIMO_ITEM = itemEmprestado.CO_SEQ_EMPRESTIMO_ITEM,
					CO_USUARIO = UsuarioWPF.GetUser().CodUsuario,
					DS_OBSERVACAO = "Item devolvido de empréstimo.",
					DT_EVENTO = DateTime.Now,
					CO_EVENTO = (byte)EventoItemEmprestimo.DEVOLVIDO
				};

				_emprestimoService.SaveItemEvent(item);

				_eventAggregator
					.GetEvent<MessageEvent>()
					.Publish(new MessageEventArgs("Atenção: Item devolvido de empréstimo!", TipoBotao.Ok, TipoInformacao.Exclamation));
			}
			catch (Exception ex)
			{
				_eventAggregator
					.GetEvent<MessageEvent>()
					.Publish(new MessageEventArgs(ex.Message, TipoBotao.Ok, TipoInformacao.Error));
			}
		}

		/// <summary>
		/// Visualizars the imagem.
		/// </summary>
		private void VisualizarImagem()
		{
			// The message in AbrirArquivo says the document has no image, and this branch opens it
			// only when there is no image flag and an attachment is present. DocSelecionado must be
			// set, or the flags throw before any null check.
			if (!DocSelecionado.ST_POSSUI_IMAGEM && DocSelecionado.PossuiArquivo)
			{
				AbrirArquivo();
			}
			else
			{
				VisualizarDigitalizacao();
			}
		}

		/// <summary>
		/// Baixars the PDF.
		/// </summary>
		private void BaixarPdf()
		{
			// Opens the attachment only when the document has no image and does have a file. In
			// every other case the PDF is generated, and that path reports its own missing-image
			// message.
			if (!DocSelecionado.ST_POSSUI_IMAGEM && DocSelecionado.PossuiArquivo)
			{
				AbrirArquivo();
			}
			else
			{
				GerarDocumentoPDF();
			}
		}

		/// <summary>
		/// Called when [lacre item close].
		/// </summary>
		/// <param name="e">The <see cref="LacreItemCloseEventArgs" /> instance containing the event data.</param>
		private void OnLacreItemClose(LacreItemCloseEventArgs e)
		{
			// OperacaoRealizada is cast from a nullable or object value, so a null value throws.
			if (!(bool)e.OperacaoRealizada)
			{
				return;
			}

			// Removing null from an ObservableCollection returns false, so a code that is absent
			// does nothing. The change notification is raised again so that bindings which watch
			// the property, rather than the collection, refresh.
			ListaTramite.Remove(ListaTramite.FirstOrDefault(p => p.CO_SEQ_TRAMITE == (long)e.CoTramiteLacre));

			RaisePropertyChanged(() => ListaTramite);

			((AceiteViewModel)ParentViewModel).FecharItensLacre();
		}

		/// <summary>
		/// Opens the file.
		/// </summary>
		/// <param name="doc">The document.</param>
		private void OpenFile(object doc)
		{
			var documentoSelecionado = (TB_DOCUMENTOS)doc;

			// The cast throws for any non-document argument before the null check can run.
			if (documentoSelecionado == null || !documentoSelecionado.PossuiArquivo)
			{
				return;
			}

			try
			{
				var transferObjects = new Dictionary<string, object> { { "Documento", documentoSelecionado }, { "AbaAtiva", "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew.ArquivoView" } };

				// Arguments
				var tabEventArgs = new TabEventArgs
				{
					TransferObjects = transferObjects,
					ViewName = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView",
					Header = documentoSelecionado.NUMERO_FORMATADO
				};

				_eventAggregator
					.GetEvent<AdicionarTabEvent>()
					.Publish(tabEventArgs);
			}
			catch (System.Exception ex)
			{
				var e = new MessageEventArgs(ex.Message, TipoBotao.Ok, TipoInformacao.Exclamation);

				_eventAggregator
					.GetEvent<MessageEvent>()
					.Publish(e);
			}
		}

		/// <summary>
		/// Abrirs the arquivo.
		/// </summary>
		private void AbrirArquivo()
		{
			// Asks for confirmation first, then routes through OpenFileCmd so the attachment tab
			// opens the same way as when the grid's own command is used.
			if (!DocSelecionado.PossuiArquivo)
			{
				return;
			}

			if (MessageBox.Show("Este documento não possui imagem, porém existe anexo. Deseja visualizar?", "Protocolo", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				OpenFileCmd.Execute(DocSelecionado);
			}
		}

		/// <summary>
		/// Called when [divergencia close].
		/// </summary>
		/// <param name="e">The <see cref="DivergenciaCloseEventArgs" /> instance containing the event data.</param>
		private void OnDivergenciaClose(DivergenciaCloseEventArgs e)
		{
			// Only when a divergence was actually recorded: drops the row and closes all windows.
			// CloseAllWindowCMD must be assigned by the owner, or Execute throws.
			if ((bool)e.OperacaoRealizada)
			{
				var item = ListaTramite.FirstOrDefault(p => p.CO_SEQ_TRAMITE == (long)e.CoTramite);

				ListaTramite.Remove(item);

				RaisePropertyChanged(() => ListaTramite);

				CloseAllWindowCMD.Execute(null);
			}
		}

		/// <summary>
		/// Encerrars the acompanhamento tramite.
		/// </summary>
		/// <param name="coTramite">The co tramite.</param>
		private void EncerrarAcompanhamentoTramite(object coTramite)
		{
			try
			{
				// TrTramite and TipoConversaTramite are set externally before this command runs.
				// With no type set, nothing happens.
				if (TipoConversaTramite == null)
				{
					return;
				}

				// Equals on the boxed enum matches only the same enum type and value.
				if (TipoConversaTramite.Equals(TipoConversa.Aceitar))
				{
					_tramiteService.AceitarDivergir(TrTramite.CO_SEQ_TRAMITE, UsuarioWPF.UnidadeUsuario, (int)UsuarioWPF.GetUser().CodUsuario, Divergencia, false, null);
					ListaTramite.Remove(TrTramite);
				}
				else if (TipoConversaTramite.Equals(TipoConversa.Indefinido))
				{
					var taTramiteConversa = new TA_TRAMITE_CONVERSA
					{
						CO_TRAMITE = TrTramite.CO_SEQ_TRAMITE,
						ST_REPRESENTANTE = true,
						TP_CONVERSA = (byte)TipoConversa.Indefinido,
						ST_CONVERSA = false,
						CO_USUARIO_CONVERSA = UsuarioWPF.GetUser().CodUsuario,
						DT_INCLUSAO_CONVERSA = DateTime.Now,
						TX_CONVERSA = Divergencia
					};
					// The "Indefinido" case stores the note as an unread message from the
					// representative side, turns follow-up off, then saves both and reloads the
					// grid.
					TrTramite.ST_ACOMPANHAMENTO = false;

					_tramiteService.SaveConversa(taTramiteConversa);
					_tramiteService.Save(TrTramite);
					if (CanApresentaMensagem)
					{
						MessageBox.Show("Procedimento realizado com sucesso", "Malotes", MessageBoxButton.OK);
					}
					FiltrarTramites();
				}
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK);
			}
		}

		/// <summary>
		/// Apresentas the document pacotes.
		/// </summary>
		/// <param name="idTramite">The identifier tramite.</param>
		private void ApresentaDocumentoPacotes(object idTramite)
		{
			var header = string.Empty;

			// Single throws on a missing or duplicate code, so the null check that follows never
			// returns.
			var tramite = ListaTramite.Single(p => p.CO_SEQ_TRAMITE == long.Parse(idTramite.ToString()));

			if (tramite == null)
			{
				return;
			}

			// A document transfer opens the document tab and stops. Otherwise the transfer is
			// expected to carry a group: the code below dereferences TB_AGRUPADOR without a check,
			// and throws when it is null.
			if (tramite.CO_DOCUMENTO != null && tramite.CO_DOCUMENTO.Value > 0)
			{
				var documento = _documentoService.LoadById(tramite.CO_DOCUMENTO.Value);

				var targs = new TabEventArgs
				{
					TransferObject = documento,
					ViewType = typeof(Protocolo.Views.Documento.DocNewView),
					Header = $"Documento {documento.NUMERO_FORMATADO}"
				};

				_eventAggregator
					.GetEvent<AdicionarTabEvent>()
					.Publish(targs);

				return;
			}

			if (tramite.TB_AGRUPADOR != null)
			{
				var descricao = TipoGrupoCache.BuscarGrupoPeloID(tramite.TB_AGRUPADOR.CO_TIPO_GRUPO).DS_DESCRICAO;
				
				header = $"{descricao} {tramite.NU_FORMATADO}";
			}

			// For the "LC" group type, the search code is built as "LC" + group sequence + "-0".
			// Example: group 123 becomes "LC123-0". All other types use the formatted group
			// number.
			var codigo = (tramite.TB_AGRUPADOR.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO) ? $"LC{tramite.TB_AGRUPADOR.CO_SEQ_GRUPO}-0" : tramite.TB_AGRUPADOR.NUMERO_FORMATADO;

			var args = new TabEventArgs
			{
				Header = header,
				TransferObject = codigo,
				ViewType = typeof(PesquisarPacoteView)
			};

			_eventAggregator
				.GetEvent<AdicionarTabEvent>()
				.Publish(args);
		}

		/// <summary>
		/// Acompanhas the tramite outros.
		/// </summary>
		/// <param name="obj">The object.</param>
		private void AcompanhaTramiteOutros(object obj)
		{
			const string include = "TA_TRAMITE_CONVERSA";

            var paramTramite = new Tramite { Codigo = long.Parse(obj.ToString()) };

			TramiteSelecionado = _tramiteService.Load(paramTramite, new ObservableCollection<string> { include });
		}

		/// <summary>
		/// Visualizars the digitalizacao.
		/// </summary>
		private void VisualizarDigitalizacao()
		{
			// Both the image flag and the access permission are required to open the images tab.
			// Each failure shows its own message.
			if (DocSelecionado != null && DocSelecionado.ST_POSSUI_IMAGEM)
			{
				if (DocSelecionado.PermissaoAcesso)
				{
					Dictionary<string, object> transferObjects = new Dictionary<string, object>
					{
						{ "Documento", DocSelecionado },
						{ "AbaAtiva", "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew.ImagensView" }
					};

					// Arguments
					var tabEventArgs = new TabEventArgs
					{
						TransferObjects = transferObjects,
						ViewType = typeof(Protocolo.Views.Documento.DocNewView),
						Header = DocSelecionado.NUMERO_FORMATADO
					};

					_eventAggregator
						.GetEvent<AdicionarTabEvent>()
						.Publish(tabEventArgs);
				}
				else
				{
					var messageEventArgs = new MessageEventArgs(
						"Você não possui permissão de acesso a este documento!",
						TipoBotao.Ok, TipoInformacao.Exclamation);

					_eventAggregator
						.GetEvent<MessageEvent>()
						.Publish(messageEventArgs);
				}
			}
			else
			{
				var e = new MessageEventArgs("Esse documento não foi digitalizado!", TipoBotao.Ok, TipoInformacao.Exclamation);

				_eventAggregator
					.GetEvent<MessageEvent>()
					.Publish(e);
			}
		}

		/// <summary>
		/// Geras the documento PDF.
		/// </summary>
		private void GerarDocumentoPDF()
		{
			byte[] file = null;

			var tempPdfPath = string.Empty;

			if (DocSelecionado != null && DocSelecionado.ST_POSSUI_IMAGEM)
			{
				if (DocSelecionado.PermissaoAcesso)
				{	
					try
					{
						DocumentoPDF documento = _imagemService.RequestImagesAsPDFByDocWithUser(DocSelecionado.CO_SEQ_DOCUMENTO, UsuarioWPF.InformacoesUsuarioConsulta);

						if (documento == null)
						{
							var messageEventArgs = new MessageEventArgs("Problema ao baixar o PDF. Entre em contato com o suporte.",
								TipoBotao.Ok, TipoInformacao.Exclamation);

							_eventAggregator
								.GetEvent<MessageEvent>()
								.Publish(messageEventArgs);

							return;
						}

						// With no bytes and no blob URL, the server is still preparing the file.
						// The user is told to try again, and nothing is written.
						if (documento.Arquivo == null && string.IsNullOrEmpty(documento.UrlBlobStorage))
						{
							var messageEventArgs = new MessageEventArgs("O PDF que você solicitou contém imagens que estão armazenados no sistema HCP. Seu arquivo está sendo processado e poderá demorar alguns minutos para ser disponibilizado. Clique em Baixar PDF novamente dentro de alguns instantes para verificar se o seu arquivo está pronto.",
								TipoBotao.Ok, TipoInformacao.Exclamation);

							_eventAggregator
								.GetEvent<MessageEvent>()
								.Publish(messageEventArgs);

							return;
						}
						// The PDF is written to the current working directory and named after the
						// formatted document number. An existing file is overwritten, and one held
						// open elsewhere raises IOException, which has its own message below.
						tempPdfPath = $"{Directory.GetCurrentDirectory()}\\{DocSelecionado.NUMERO_FORMATADO}.pdf";

						if (documento.Arquivo != null)
						{
							file = documento.Arquivo;

							// The stream is not in a using block, so a failed Write leaves the
							// file handle open until finalization.
							var paginaPdf = new FileStream(tempPdfPath, FileMode.Create);
							paginaPdf.Write(file, 0, file.Length);
							paginaPdf.Close();
							paginaPdf.Dispose();
							file = null;
						}
						else
						{
							using (var temppdf = new WebClient())
							{
								temppdf.DownloadFile(new Uri(documento.UrlBlobStorage), tempPdfPath);
							}
						}

						// Opens the file with the shell's default PDF handler.
						System.Diagnostics.Process.Start(tempPdfPath);
					}
					catch (IOException)
					{
						MessageBox.Show("Ocorreu um erro inesperado! Verifique se o arquivo não se encontra aberto em outro programa e tente novamente.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					catch (Exception ex)
					{
						MessageEventArgs e = new MessageEventArgs(ex.Message, TipoBotao.Ok, TipoInformacao.Exclamation);
						_eventAggregator.GetEvent<MessageEvent>().Publish(e);
					}
				}
				else
				{
					var messageEventArgs = new MessageEventArgs(
						"Você não possui permissão de acesso a este documento!",
						TipoBotao.Ok, TipoInformacao.Exclamation);

					_eventAggregator
						.GetEvent<MessageEvent>()
						.Publish(messageEventArgs);

					return;
				}
			}
			else
			{
				var messageEventArgs = new MessageEventArgs("Não há imagem para o documento solicitado!",
					TipoBotao.Ok, TipoInformacao.Exclamation);

				_eventAggregator
					.GetEvent<MessageEvent>()
					.Publish(messageEventArgs);
			}
		}

		/// <summary>
		/// Extraviars the specified co tramite.
		/// </summary>
		/// <param name="coTramite">The co tramite.</param>
		private void Extraviar(object coTramite)
		{
			try
			{
				// A transfer already marked lost is reported and skipped. coTramite must parse as
				// a long on every comparison below.
				if (ListaTramite.Any(p => p.CO_SEQ_TRAMITE == long.Parse(coTramite.ToString()) && p.ST_TRAMITE == (byte)POCO.Enums.SituacaoTramite.EXTRAVIADO))
				{
					var message = new MessageEventArgs("Item informado já foi extraviado!", TipoBotao.Ok, TipoInformacao.Exclamation);

					_eventAggregator
								.GetEvent<MessageEvent>()
								.Publish(message);

					return;
				}

                // A box is lost together with its contents. The latest root transfer (one with no
                // parent) of every active document and child group is marked, as well as the box's
                // own transfer. Their memberships are then removed, and a metadata entry is added
                // to the box.
                if (ListaTramite.Any(p => p.TB_AGRUPADOR?.CO_TIPO_GRUPO == (int)TipoGrupo.Caixa && p.CO_SEQ_TRAMITE == long.Parse(coTramite.ToString())))
				{
					var coGrupo = ListaTramite.First(p => p.CO_SEQ_TRAMITE == long.Parse(coTramite.ToString())).CO_GRUPO;

					var agrupador = _agrupadorService.Load(new Agrupador { Codigo = coGrupo }, new ObservableCollection<string>
					{
                        "RL_AGRUPADOR_AGRUPADOR_FILHOS",
                        "RL_DOC_GRUPO",
                        "RL_AGRUPADOR_METADATA",
                        "RL_DOC_GRUPO.TB_DOCUMENTOS",
                        "RL_DOC_GRUPO.TB_DOCUMENTOS.TB_TRAMITE",
                        "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO.TB_TRAMITE"
					});

					Dictionary<long, bool> tramitesExtravio = new Dictionary<long, bool>();
					var documentoList = agrupador.RL_DOC_GRUPO.Where(a => !a.DT_REMOCAO.HasValue).ToList();
					var agrupadorList = agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(a => !a.DT_REMOCAO.HasValue).ToList();

					// Dictionary.Add throws on a duplicate transfer code, and First throws when an
					// item has no root transfer. Either failure stops the method before the
					// services run.
					documentoList.Select(a => a.TB_DOCUMENTOS).ToList().ForEach(dc => tramitesExtravio.Add(dc.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).First(n => n.CO_TRAMITE_PAI==null).CO_SEQ_TRAMITE, false));

					agrupadorList.Select(a => a.TB_AGRUPADOR_FILHO).ToList().ForEach(gr => tramitesExtravio.Add(gr.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).First(n => n.CO_TRAMITE_PAI == null).CO_SEQ_TRAMITE, false));
					tramitesExtravio.Add(long.Parse(coTramite.ToString()), false);

					documentoList.ForEach(a => a.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario);

					agrupadorList.ForEach(a => a.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario);

					_tramiteService.ExtraviarLista(tramitesExtravio, (int)UsuarioWPF.GetUser().CodUsuario);
					_agrupadorService.RemoverDocGrupoLista(new ObservableCollection<RL_DOC_GRUPO>(documentoList));
					_agrupadorService.RemoverGrupoLista(new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>(agrupadorList));

					// The new entry is attached under the box's existing entry for metadata 225.
					// When that entry is missing, metaData is null and the initializer throws,
					// after the transfers and removals above have already been saved.
					var metaData = agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(a => a.CO_METADATA == 225);
					var newAgrupadorMeta = new RL_AGRUPADOR_METADATA
					{
						CO_METADATA = 1546,
						CO_GRUPO = agrupador.CO_SEQ_GRUPO,
						CO_TG_GRUPO_DADOS = metaData.CO_TG_GRUPO_DADOS,
						CO_AGRUPADOR_METADATA_PAI = metaData.CO_SEQ_AGRUPADOR_METADATA,
						DS_CONTEUDO = "0",
						ST_ATIVO = true
					};

					agrupador.RL_AGRUPADOR_METADATA.Add(newAgrupadorMeta);

					_agrupadorService.Save(agrupador);
				}
				else
				{
					_tramiteService.Extraviar(long.Parse(coTramite.ToString()), false, (int)UsuarioWPF.GetUser().CodUsuario);
				}

				var messageEventArgs = new MessageEventArgs("Item Extraviado com sucesso!", TipoBotao.Ok, TipoInformacao.Information);

				_eventAggregator
					.GetEvent<MessageEvent>()
					.Publish(messageEventArgs);

				// Only the local row's status is updated. It stays in the grid, so that a second
				// attempt hits the "already lost" check above.
				var tramite = ListaTramite.Where(p => p.CO_SEQ_TRAMITE == long.Parse(coTramite.ToString())).FirstOrDefault();

				if (tramite != null)
				{
					tramite.ST_TRAMITE = (byte)POCO.Enums.SituacaoTramite.EXTRAVIADO;
				}
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK);
			}
		}

		/// <summary>
		/// Atualizas the numero imagens pacote.
		/// </summary>
		/// <param name="coPacote">The co pacote.</param>
		private void AtualizaNumeroImagensPacote(object coPacote)
		{
		    // The argument is a formatted package number. It is turned back into a code before the
		    // image count is requested.
		    NumeroImagensPacote = _imagemService.GetQtdeImagesAgrupador(new Agrupador { Codigo = coPacote.ToString().DesformatarNumeroPacote() });
		}

		#endregion Métodos
	}
}
