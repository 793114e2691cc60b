/*
 * Records a divergence on a routing. The caller sets CoTramite and Divergencia, then SalvarCmd
 * reloads the routing with its group tree and takes one of two paths. For a group of type LACRE,
 * it accepts the latest root routing of every active member together with the group's own,
 * detaches those members, and saves a new metadata row on the group. For any other routing, it
 * asks the service to accept and diverge that single routing. Success is reported through a
 * message event and a DivergenciaCloseEvent carrying this view model's Guid, and any exception
 * only shows an error box.
 */
using System;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Events;
using System.Collections.ObjectModel;
using System.Windows;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Divergencia
{
    /// <summary>
    /// ViewModel da tela de Divergência
    /// </summary>
    [Export(typeof(DivergenciaViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class DivergenciaViewModel : CLViewModelBase
    {
        #region Fields
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private ITramitacaoService _tramiteService;
        private readonly IAgrupadorService _agrupadorService;
        private ICommand _salvarCmd;
        private Int64 _coTramite;
        private String _divergencia;
        /// <summary>
        /// Reloaded by SalvarDivergencia on each save, so any value assigned beforehand is
        /// replaced.
        /// </summary>
        private TB_TRAMITE _tramite;

        #endregion

        #region Properties
        /// <summary>
        /// Recupera o evento de agregação
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }


        }

        /// <summary>
        /// Comando para Salvar a Divergencia
        /// </summary>
        public ICommand SalvarCmd
        {
            get { return _salvarCmd; }
            set { _salvarCmd = value; }
        }

        /// <summary>
        /// Código do trâmite da Divergencia
        /// </summary>
        public Int64 CoTramite
        {
            get { return _coTramite; }
            // No change notification; the caller sets it before the command runs.
            set { _coTramite = value; }
        }

        /// <summary>
        /// Descrição da divegrencia
        /// </summary>
        public String Divergencia
        {
            get { return _divergencia; }
            set
            {
                _divergencia = value;
                this.RaisePropertyChanged(() => this.Divergencia);
            }
        }

        /// <summary>
        /// Tramite
        /// </summary>
        public TB_TRAMITE Tramite
        {
            get { return _tramite; }
            set { _tramite = value; }
        }
      
        #endregion

        #region Constructors
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="eventAggregator"></param>
        /// <param name="regionManager"></param>
        /// <param name="tramitacaoService"></param>
        /// <param name="agrupadorService"></param>
        [ImportingConstructor]
        public DivergenciaViewModel(IEventAggregator eventAggregator,
                                        IRegionManager regionManager,
                                        ITramitacaoService tramitacaoService,
                                        IAgrupadorService agrupadorService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _tramiteService = tramitacaoService;
            _agrupadorService = agrupadorService;
            RegistrarCommand();
           
        } 
        #endregion
        #region Methods

        /// <summary>
        /// Registro dos comandos
        /// </summary>
        private void RegistrarCommand()        
        {
           
                // The command parameter is ignored; SalvarDivergencia reads CoTramite and
                // Divergencia instead.
                this._salvarCmd = new DelegateCommand<object>(this.SalvarDivergencia);
           
        }

        /// <summary>
        /// Salva a div
        /// </summary>
        /// <param name="obj"></param>
        private void SalvarDivergencia(object obj)
        {
            try
            {
                // Each include path names a navigation that the seal branch reads below, down to
                // the routings of member documents and child groups.
                this.Tramite = _tramiteService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Tramite { Codigo = CoTramite },
                                    new ObservableCollection<String> { "TB_AGRUPADOR", "TB_AGRUPADOR.RL_AGRUPADOR_AGRUPADOR_FILHOS", "TB_AGRUPADOR.RL_DOC_GRUPO", 
                                        "TB_AGRUPADOR.RL_AGRUPADOR_METADATA", "TB_AGRUPADOR.RL_DOC_GRUPO.TB_DOCUMENTOS", "TB_AGRUPADOR.RL_DOC_GRUPO.TB_DOCUMENTOS.TB_TRAMITE",
                                        "TB_AGRUPADOR.RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO.TB_TRAMITE" });
                WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs msg;
                // A value in CO_GRUPO marks a routing that belongs to a group; only a group whose
                // type is LACRE takes the seal path.
                if (this.Tramite.CO_GRUPO.HasValue && this.Tramite.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE)
                {
                    if (this.Tramite.TB_AGRUPADOR == null)
                    {
                        return;
                    }
                    var lacre = this.Tramite.TB_AGRUPADOR;
                    // The group's metadata 225 is required for the mark; First throws before any
                    // service call if the group has none, and the catch below shows that message.
                    var metaLacre = lacre.RL_AGRUPADOR_METADATA.First(a => a.CO_METADATA == (short)FuncoesEspeciais.LACRE);
                    // Only links with no removal date count as current members; removed links are
                    // ignored.
                    var lstrl = lacre.RL_DOC_GRUPO.Where(a => !a.DT_REMOCAO.HasValue).ToList();
                    var lstAg = lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(a => !a.DT_REMOCAO.HasValue).ToList();
                    var lstTrams = new ObservableCollection<TB_TRAMITE>();
                    // For each document, its routings are ordered newest first, those with a
                    // parent are dropped, and First takes the newest root routing, throwing if
                    // there is none.
                    lstrl.Select(dc => dc.TB_DOCUMENTOS).ToList().ForEach(dc =>
                    {
                        lstTrams.Add(dc.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).Where(n => n.CO_TRAMITE_PAI == null).First());
                    });
                    lstAg.Select(gr => gr.TB_AGRUPADOR_FILHO).ToList().ForEach(gr =>
                    {
                        lstTrams.Add(gr.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).Where(n => n.CO_TRAMITE_PAI == null).First());
                    });
                    // The group's own latest root routing goes last; for a group with two active
                    // documents and one active child group, lstTrams holds four routings.
                    lstTrams.Add(lacre.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).Where(n => n.CO_TRAMITE_PAI == null).First());
                    // The first list is passed empty, and the divergence text is sent along with
                    // the accepted routings.
                    this._tramiteService.AceitarLista(new ObservableCollection<TB_TRAMITE>(), lstTrams, UsuarioWPF.UnidadeUsuario,
                        UsuarioWPF.GetUser().CodUsuario, this.Divergencia);
                    // The removing user is stamped on every link before the lists go to the
                    // removal calls, which run only after the routings are accepted.
                    lstrl.ForEach(a => a.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario);
                    lstAg.ForEach(a => a.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario);
                    this._agrupadorService.RemoverDocGrupoLista(new ObservableCollection<RL_DOC_GRUPO>(lstrl));
                    this._agrupadorService.RemoverGrupoLista(new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>(lstAg));
                    // The new metadata row hangs under the group's metadata 225 and copies its
                    // data group.
                    RL_AGRUPADOR_METADATA md = new RL_AGRUPADOR_METADATA
                    {
                        CO_METADATA = 1546,
                        CO_GRUPO = lacre.CO_SEQ_GRUPO,
                        CO_TG_GRUPO_DADOS = metaLacre.CO_TG_GRUPO_DADOS,
                        CO_AGRUPADOR_METADATA_PAI = metaLacre.CO_SEQ_AGRUPADOR_METADATA,
                        DS_CONTEUDO = "0",
                        ST_ATIVO = true
                    };
                    // Added to the loaded group so that Save stores it together with the group.
                    lacre.RL_AGRUPADOR_METADATA.Add(md);
                    _agrupadorService.Save(lacre);
                }
                else
                    _tramiteService.AceitarDivergir(this.Tramite.CO_SEQ_TRAMITE, UsuarioWPF.UnidadeUsuario,
                        (int)UsuarioWPF.GetUser().CodUsuario, this.Divergencia, false, null);
                // Reached on both paths; the seal path's early return skips it and publishes
                // nothing.
                msg = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Procedimento realizado com sucesso",
                           Controls.Enums.TipoBotao.OK, Controls.Enums.TipoInformacao.Informacao);
                this._eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(msg);
                // Carries this instance's Guid and CoTramite; OperacaoRealizada is true because
                // this line is only reached after the service calls return.
                this._eventAggregator.GetEvent<DivergenciaCloseEvent>().Publish(
                    new DivergenciaCloseEventArgs { GUID = this.Guid, CoTramite = this.CoTramite, OperacaoRealizada = true });
            }
            catch (Exception ex)
            {
                // Any failure, such as missing metadata, a member without a root routing or a
                // service error, shows only the exception message; no close event is sent, and
                // service calls that already finished are not undone here.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK);
            }
        }
        #endregion

        #region Parameters
        #endregion

    }
}
