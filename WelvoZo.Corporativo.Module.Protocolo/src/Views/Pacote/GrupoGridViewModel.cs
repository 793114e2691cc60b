/*
 * Shows the children of the current Agrupador as a paged, flat grid of Hierarquia rows, and lets
 * the user open, trace, remove, expand, collapse and print labels for them. When the base class
 * raises AgrupadorChanged with a non-null Agrupador, the handler runs CarregarGrupos and sets the
 * print button's visibility. Paginar fills HierarchycalGrid through PopulaGrideHierarquia using
 * the shared _pgControl, which the service receives by ref, and recounts the total on page "1".
 * Removals go through IAgrupadorService, then call Paginar("1") and publish a MessageEvent;
 * expanding inserts child rows right after their parent row, one LevelHierarquia deeper with Pai
 * set, and collapsing removes rows by that Pai link. Many handlers read the first two characters
 * of a formatted group number as the key for TipoGrupoCache.BuscarGrupo, and the numeric code
 * comes from CapturarNumAgrupador.
 */
#region | using |

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.POCO.Retorno;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;

using WelvoZo.Util.Paginacao;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;

using MessageBox = Microsoft.Windows.Controls.MessageBox;

#endregion

using Enumeradores = WelvoZo.Corporativo.POCO;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// View Model para a grade de grupos do agrupador
    /// </summary>
    [Export(typeof(GrupoGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GrupoGridViewModel : EditarAgrupadorViewModelBase
    {
        #region Variaveis

        /// <summary>
        /// The _event aggregator
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// The _region manager
        /// </summary>
        private readonly IRegionManager _regionManager;
        /// <summary>
        /// The _agrupador service
        /// </summary>
        private IAgrupadorService _agrupadorService;

        /// <summary>
        /// The _agrupador hierarquia
        /// </summary>
        private WelvoZo.Corporativo.POCO.Retorno.Hierarquia _agrupadorHierarquia;
        /// <summary>
        /// The _hierarquia grid
        /// </summary>
        private WelvoZo.Corporativo.POCO.Retorno.Hierarquia _hierarquiaGrid;
        /// <summary>
        /// The _hierarchycal grid
        /// </summary>
        private ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> _hierarchycalGrid;
        /// <summary>
        /// The pesquisar CMD
        /// </summary>
        public ICommand PesquisarCMD;
        /// <summary>
        /// The abrir grupo CMD
        /// </summary>
        public ICommand AbrirGrupoCMD;
        /// <summary>
        /// The pesquisa tramite grupo CMD
        /// </summary>
        public ICommand PesquisaTramiteGrupoCMD;
        /// <summary>
        /// The paginar CMD
        /// </summary>
        public AsyncCommand<string, string> PaginarCMD;

        /// <summary>
        /// The gera agrupador filho CMD
        /// </summary>
        public ICommand GeraAgrupadorFilhoCmd;

        /// <summary>
        /// The remove agrupador filho CMD
        /// </summary>
        public ICommand RemoveAgrupadorFilhoCmd;
        /// <summary>
        /// The _is expanded
        /// </summary>
        private bool _isExpanded = true;
        /// <summary>
        /// The _lista hierarquia selecionados
        /// </summary>
        private ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> _listaHierarquiaSelecionados = new ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia>();
        /// <summary>
        /// The _visibilidade BTN imprimir
        /// </summary>
        private Visibility _visibilidadeBtnImprimir = Visibility.Collapsed;
        /// <summary>
        /// The _label total grupo
        /// </summary>
        private string _labelTotalGrupo = string.Empty;
        /// <summary>
        /// The _pg control
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        #endregion

        #region Propriedades

        /// <summary>
        /// Gets or sets the agrupador hierarquia.
        /// </summary>
        /// <value>
        /// The agrupador hierarquia.
        /// </value>
        public WelvoZo.Corporativo.POCO.Retorno.Hierarquia AgrupadorHierarquia
        {
            get { return _agrupadorHierarquia; }
            set
            {
                _agrupadorHierarquia = value;
                RaisePropertyChanged(() => AgrupadorHierarquia);
            }
        }

        /// <summary>
        /// Gets or sets the hierarquia grid.
        /// </summary>
        /// <value>
        /// The hierarquia grid.
        /// </value>
        public WelvoZo.Corporativo.POCO.Retorno.Hierarquia HierarquiaGrid
        {
            get { return _hierarquiaGrid; }
            set { _hierarquiaGrid = value; RaisePropertyChanged(() => HierarquiaGrid); }
        }

        /// <summary>
        /// Gets or sets the hierarchycal grid.
        /// </summary>
        /// <value>
        /// The hierarchycal grid.
        /// </value>
        public ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> HierarchycalGrid
        {
            get { return _hierarchycalGrid; }
            // HierarchycalGrid is flat: the tree exists only through each row's Pai and
            // LevelHierarquia. Replacing the whole collection raises PropertyChanged, while the
            // in-place Insert and Remove calls used for expand and collapse rely on
            // ObservableCollection's own CollectionChanged.
            set { _hierarchycalGrid = value; RaisePropertyChanged(() => HierarchycalGrid); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; RaisePropertyChanged(() => IsExpanded); }
        }

        /// <summary>
        /// Gets or sets the lista hierarquia selecionados.
        /// </summary>
        /// <value>
        /// The lista hierarquia selecionados.
        /// </value>
        public ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> ListaHierarquiaSelecionados
        {
            get { return _listaHierarquiaSelecionados; }
            // ImprimirEtiquetasRFID reads the backing field, so a collection assigned here is what
            // gets printed; rows that already have DataRemocaoGrupo set are ignored there.
            set { _listaHierarquiaSelecionados = value; RaisePropertyChanged(() => ListaHierarquiaSelecionados); }
        }

        /// <summary>
        /// Gets or sets the visibilidade BTN imprimir.
        /// </summary>
        /// <value>
        /// The visibilidade BTN imprimir.
        /// </value>
        public Visibility VisibilidadeBtnImprimir
        {
            get { return _visibilidadeBtnImprimir; }
            set { _visibilidadeBtnImprimir = value; RaisePropertyChanged(() => VisibilidadeBtnImprimir); }
        }

        /// <summary>
        /// Gets or sets the label total grupo.
        /// </summary>
        /// <value>
        /// The label total grupo.
        /// </value>
        public string LabelTotalGrupo
        {
            get { return _labelTotalGrupo; }
            set { _labelTotalGrupo = value; RaisePropertyChanged(() => LabelTotalGrupo); }
        }

        /// <summary>
        /// Gets or sets the remover grupo CMD.
        /// </summary>
        /// <value>
        /// The remover grupo CMD.
        /// </value>
        public ICommand RemoverGrupoCmd { get; set; }
        /// <summary>
        /// Gets or sets the remover grupos CMD.
        /// </summary>
        /// <value>
        /// The remover grupos CMD.
        /// </value>
        public ICommand RemoverGruposCmd { get; set; }

        #region Metodos
        /// <summary>
        /// Carregars the grupos.
        /// </summary>
        private void CarregarGrupos()
        {
            // Runs whatever command is held in the public PesquisarCMD field, with no parameter,
            // so that field must hold a command before an AgrupadorChanged with a non-null
            // Agrupador reaches this point.
            PesquisarCMD.Execute(null);
        }

        /// <summary>
        /// Gets or sets the pagina control.
        /// </summary>
        /// <value>
        /// The pagina control.
        /// </value>
        public PaginacaoControl PgControl { get => _pgControl; set => _pgControl = value; }

        /// <summary>
        /// Gets or sets the imprimir etiquetas RFIDCMD.
        /// </summary>
        /// <value>
        /// The imprimir etiquetas RFIDCMD.
        /// </value>
        public ICommand ImprimirEtiquetasRFIDCMD { get; set; }

        #endregion

        #endregion
        #region Construtores
        /// <summary>
        /// Initializes a new instance of the <see cref="GrupoGridViewModel" /> class.
        /// </summary>
        /// <param name="agrupadorService">The agrupador service.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        [ImportingConstructor]
        public GrupoGridViewModel(IAgrupadorService agrupadorService
                                , IRegionManager regionManager
                                , IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _agrupadorService = agrupadorService;

            // Paging state shared by Paginar and PopulaGrideHierarquia starts on page 1 with 50
            // rows per page; the service receives it by ref and may update it.
            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 50;
            // PaginarCMD wraps Paginar, which takes the requested page as a string and returns a
            // string only because AsyncCommand<string, string> needs a result.
            PaginarCMD = new AsyncCommand<string, string>(Paginar);

            ImprimirEtiquetasRFIDCMD = new DelegateCommand<object>(ImprimirEtiquetasRFID);
            AbrirGrupoCMD = new DelegateCommand<object>(AbrirGrupo);
            PesquisaTramiteGrupoCMD = new DelegateCommand<object>(PesquisarTramites);
            RemoverGrupoCmd = new DelegateCommand<object>(RemoverGrupo);
            // RemoverGruposCmd expects a List of Hierarquia rows as its parameter, while the other
            // commands built here take a plain object.
            RemoverGruposCmd = new DelegateCommand<List<WelvoZo.Corporativo.POCO.Retorno.Hierarquia>>(RemoverGrupos);
            GeraAgrupadorFilhoCmd = new DelegateCommand<object>(GerarAgrupadorFilho);
            RemoveAgrupadorFilhoCmd = new DelegateCommand<object>(RemoverAgrupadorFilho);

            // With this subscription, every later change of Agrupador reloads the grid; the
            // handler ignores a null Agrupador.
            AgrupadorChanged += GrupoGridViewModel_AgrupadorChanged;
        }

        /// <summary>
        /// Handles the AgrupadorChanged event of the GrupoGridViewModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void GrupoGridViewModel_AgrupadorChanged(object sender, EventArgs e)
        {
            if (Agrupador != null)
            {
                this.CarregarGrupos();
                // The print button is visible only for PALLET or PRATELEIRA agrupadores and
                // collapses for any other type, so switching to another type hides it again.
                this.VisibilidadeBtnImprimir = Agrupador.CO_TIPO_GRUPO == (int)TipoGrupoEnum.PALLET || Agrupador.CO_TIPO_GRUPO == (int)TipoGrupoEnum.PRATELEIRA ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        /// <summary>
        /// Removers the grupo.
        /// </summary>
        /// <param name="nuGrupo">The nu grupo.</param>
        private void RemoverGrupo(object nuGrupo)
        {
            // The microfilm guard applies only when a parent view model exists and the agrupador
            // is already saved (CO_SEQ_GRUPO > 0); Agrupador is dereferenced here, so it must not
            // be null once ParentViewModel is set.
            if (ParentViewModel != null && Agrupador.CO_SEQ_GRUPO > 0 && Agrupador.CO_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Microfilme)
            {
                // The parent is cast to PesquisarPacoteViewModel, which throws
                // InvalidCastException for any other parent type; the microfilm counts as finished
                // when a metadata whose DescricaoFinal is "Data Conclusão" has non-empty content,
                // and then nothing is removed.
                if (((PesquisarPacoteViewModel)ParentViewModel).InformacoesView.ViewModel.MetadatasAgrupador.Any(p => p.ITipoMetadata.DescricaoFinal.Equals("Data Conclusão") && p.Conteudo != null && !string.IsNullOrEmpty(p.Conteudo.ToString())))
                {
                    MessageBox.Show("Não é permitido adicionar itens em um microfilme finalizado!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Information);

                    return;
                }
            }
            // The first two characters of the formatted number select the group type: envelope
            // documents are unlinked through the document path and every other type through the
            // agrupador link path. The number must have at least two characters or Substring
            // throws.
            if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.EnvelopeDocs)
            {
                // Only the first row with that formatted number and no removal date is taken; if
                // the current grid page has none, the method returns without removing, reloading
                // or messaging.
                var docRemover = HierarchycalGrid.FirstOrDefault(p => p.NumeroFormatadoGrupo == nuGrupo.ToString() && !p.DataRemocaoGrupo.HasValue);
                if (docRemover == null) return;

                AgrupadorDocumento filtroDoc = new AgrupadorDocumento();
                filtroDoc.Codigo = docRemover.CodigoDocumentoGrupo;

                // This local PaginacaoControl hides the field of the same name, so asking for a
                // single record here leaves the grid's page state untouched.
                PaginacaoControl _pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 1 };

                var docAtualizar = _agrupadorService.FilterDocGrupo(filtroDoc, ref _pgControl,
                                                                     new ObservableCollection<string>() { "TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO" }).FirstOrDefault();

                // The removal is stamped with the current user's code before the service call.
                docAtualizar.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;

                _agrupadorService.RemoverDocGrupo(docAtualizar);
            }
            else
            {//Pacotes e grupos
                // The numeric part of the formatted number is parsed as long, and long.Parse
                // throws if CapturarNumAgrupador yields anything but digits.
                var agrupador = _agrupadorService.FilterNotPaged(new Agrupador { Codigo = long.Parse(nuGrupo.ToString().CapturarNumAgrupador()) }
                                                               , new ObservableCollection<string>() { "RL_AGRUPADOR_AGRUPADOR_PAIS" }).FirstOrDefault();

                // Only an active link (no DT_REMOCAO) in which this agrupador is the child is
                // removed; with no such link the method returns quietly.
                var relacFilho = agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.FirstOrDefault(p => p.CO_GRUPO_FILHO == agrupador.CO_SEQ_GRUPO && !p.DT_REMOCAO.HasValue);

                if (relacFilho == null) return;

                relacFilho.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;

                _agrupadorService.RemoverGrupo(relacFilho);
            }

            // Reloads the current agrupador's child links so that Agrupador itself, and not only
            // the grid, reflects the removal.
            this.Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS = _agrupadorService.Load(new Agrupador { Codigo = (long)this.Agrupador.CO_SEQ_GRUPO }, new ObservableCollection<string>() { "RL_AGRUPADOR_AGRUPADOR_FILHOS" }).RL_AGRUPADOR_AGRUPADOR_FILHOS;

            // Paginar("1") returns to the first page and, because the argument is exactly "1",
            // also refreshes LabelTotalGrupo.
            this.Paginar("1");
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Removido(a) com sucesso!", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Sucesso));
        }

        /// <summary>
        /// Removers the grupos.
        /// </summary>
        /// <param name="lista">The lista.</param>
        public void RemoverGrupos(List<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> lista)
        {
            // Does nothing, not even a message, when the list is null or every row in it already
            // has a removal date.
            if (lista == null || (lista != null && lista.Where(n => !n.DataRemocaoGrupo.HasValue).Count() == 0)) return;
            foreach (var item in lista.Where(n => !n.DataRemocaoGrupo.HasValue))
            {
                TB_AGRUPADOR agrupador;
                // Each active row is looked up by the numeric part of its formatted number, with
                // its parent links loaded.
                agrupador = _agrupadorService.FilterNotPaged(new Agrupador { Codigo = long.Parse(item.NumeroFormatadoGrupo.ToString().CapturarNumAgrupador()) }
                                                                      , new ObservableCollection<string>() { "RL_AGRUPADOR_AGRUPADOR_PAIS" }).FirstOrDefault();

                // A row whose agrupador is not found, or has no parent links, is skipped.
                if (agrupador != null && agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.Count > 0)
                {
                    // The guard needs some active link with this agrupador as child, but the link
                    // actually removed must also match the row's own parent and child codes, so a
                    // row shown under one parent does not remove its link to another parent.
                    if (agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.Any(p => p.CO_GRUPO_FILHO == agrupador.CO_SEQ_GRUPO && !p.DT_REMOCAO.HasValue))
                    {
                        var relac = agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.FirstOrDefault(
                         p => p.CO_GRUPO_FILHO == item.CodigoGrupoFilho &&
                         p.CO_GRUPO_PAI == item.CodigoGrupoPai && !p.DT_REMOCAO.HasValue);

                        // A row with no matching active link is skipped, and the loop goes on with
                        // the next row.
                        if (relac == null) continue;

                        relac.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;

                        _agrupadorService.RemoverGrupo(relac);
                    }
                }
            }

            // The refresh and the success message run once after the loop, whether or not any link
            // was removed. Agrupador's own child links are not reloaded here, but the total is
            // recounted through Paginar("1").
            this.Paginar("1");
            var message = new MessageEventArgs("Grupo(s) removido(s) com sucesso!", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Sucesso);
            _eventAggregator.GetEvent<MessageEvent>().Publish(message);
        }

        /// <summary>
        /// Abres the grupo.
        /// </summary>
        /// <param name="nuGrupo">The nu grupo.</param>
        private void AbrirGrupo(object nuGrupo)
        {
            // Envelope documents open a document tab; every other type opens a PesquisarPacoteView
            // tab for the agrupador.
            if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.EnvelopeDocs)
            {
                // The document view is named by its full type name and receives a TB_DOCUMENTOS
                // whose key comes from FormataNumeroDocumento; the tab header is the number as
                // given.
                var abaDoc = new TabEventArgs
                {
                    TransferObject = new TB_DOCUMENTOS()
                    {
                        CO_SEQ_DOCUMENTO = nuGrupo.ToString()
                                               .FormataNumeroDocumento()
                                               .Value
                    },
                    ViewName = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView",
                    Header = nuGrupo.ToString()
                };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(abaDoc);
            }
            else
            {
                // The header defaults to the raw number; Pacote gets a "LACRE: " prefix and
                // SACOLAO a "LACRE BAG: " prefix, so a Pacote number N gives "LACRE: N".
                string nomeAba = nuGrupo.ToString();
                if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Pacote)
                    nomeAba = $"LACRE: {nuGrupo.ToString()}";

                if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.SACOLAO)
                    nomeAba = $"LACRE BAG: {nuGrupo.ToString()}";

                // Here TransferObject is the numeric part as a string, whereas PesquisarTramites
                // passes it as an int inside a dictionary.
                var abaPacote = new TabEventArgs
                {
                    Header = nomeAba,
                    TransferObject = nuGrupo.ToString()
                                               .CapturarNumAgrupador(),
                    ViewType = typeof(PesquisarPacoteView)
                };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(abaPacote);
            }
        }

        /// <summary>
        /// Paginars the specified pg atual.
        /// </summary>
        /// <param name="pgAtual">The pg atual.</param>
        /// <returns></returns>
        public string Paginar(string pgAtual)
        {
            // A page that does not parse, or is zero or negative, leaves the current page
            // unchanged but still reloads it: "3" moves to page 3, while "" or "0" reloads the
            // current page.
            if (int.TryParse(pgAtual, out int pagina) && pagina > 0)
            {
                _pgControl.PaginaAtual = pagina;
            }
            PopulaGrideHierarquia();
            // The total is recounted only when the argument is exactly "1", so moving to any other
            // page keeps the previous label.
            if (!string.IsNullOrEmpty(pgAtual) && pgAtual.Equals("1"))
            {
                TotalItensNaoRemovidos();
            }
            // The returned string is always empty; it only satisfies the command's result type.
            return string.Empty;
        }

        /// <summary>
        /// Totals the itens nao removidos.
        /// </summary>
        private void TotalItensNaoRemovidos()
        {
            TB_AGRUPADOR grupo;
            // Loads the current agrupador with its child links and counts those without
            // DT_REMOCAO: three links with one removed give "Total do grupo: 2". Agrupador must be
            // set before this runs.
            grupo = _agrupadorService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Agrupador() { Codigo = (long)this.Agrupador.CO_SEQ_GRUPO }, new ObservableCollection<string>() { "RL_AGRUPADOR_AGRUPADOR_FILHOS" });

            if (grupo != null)
            {
                if (grupo.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(p => !p.DT_REMOCAO.HasValue).Count() > 0)
                {
                    LabelTotalGrupo = string.Format("Total do grupo: {0}", grupo.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(p => !p.DT_REMOCAO.HasValue).Count());

                    return;
                }
            }

            // A group that is not found and a group with no active links both fall through to the
            // zero label.
            LabelTotalGrupo = "Total do grupo: 0";
        }

        /// <summary>
        /// Pesquisars the tramites.
        /// </summary>
        /// <param name="nuGrupo">The nu grupo.</param>
        private void PesquisarTramites(object nuGrupo)
        {
            // Uses the same type split and header rules as AbrirGrupo, but the tab is asked to
            // open with the tramite view active through the "AbaAtiva" entry.
            if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.EnvelopeDocs)
            {
                var parametros = new Dictionary<string, object>();
                parametros.Add("Documento", new TB_DOCUMENTOS
                {
                    CO_SEQ_DOCUMENTO = nuGrupo.ToString()
                                               .FormataNumeroDocumento()
                                               .Value
                });
                // For documents, "AbaAtiva" is the view's full name as a string; for agrupadores
                // below it is typeof(TramiteView), so each receiving view expects its own form.
                parametros.Add("AbaAtiva", "WelvoZo.Corporativo.Module.Protocolo.Views.Tramite.TramiteView");

                var abaDoc = new TabEventArgs
                {
                    TransferObjects = parametros,
                    ViewName = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView",
                    Header = nuGrupo.ToString()
                };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(abaDoc);
            }
            else
            {
                string nomeAba = nuGrupo.ToString();
                if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Pacote)
                    nomeAba = $"LACRE: {nuGrupo.ToString()}";

                if (TipoGrupoCache.BuscarGrupo(nuGrupo.ToString().Substring(0, 2)).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.SACOLAO)
                    nomeAba = $"LACRE BAG: {nuGrupo.ToString()}";

                // "Agrupador" is parsed with int.Parse, so a numeric part beyond the int range
                // throws here, while RemoverGrupo parses the same kind of value as long.
                var parametros = new Dictionary<string, object>
                {
                    {"Agrupador", int.Parse(nuGrupo.ToString()
                                               .CapturarNumAgrupador()) },
                    {"AbaAtiva", typeof(TramiteView) }
                };

                var abaPacote = new TabEventArgs
                {
                    Header = nomeAba,
                    TransferObjects = parametros,
                    ViewType = typeof(PesquisarPacoteView)
                };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(abaPacote);
            }
        }

        /// <summary>
        /// Imprimirs the etiquetas RFID.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ImprimirEtiquetasRFID(object obj)
        {
            // When nothing is selected, or only removed rows are selected, a warning naming the
            // current agrupador's type description is published and nothing is printed.
            if (_listaHierarquiaSelecionados.Count() == 0 || _listaHierarquiaSelecionados.Where(p => !p.DataRemocaoGrupo.HasValue).Count() == 0)
            {
                var message = new MessageEventArgs(string.Format("Não há {0}(s) selecionada(s) para impressão!", TipoGrupoCache.BuscarGrupoPeloID((int)this.Agrupador.CO_TIPO_GRUPO).DS_DESCRICAO)
                    , Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Atencao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(message);

                return;
            }
            // The confirmation states the count of selected rows without a removal date; any
            // answer other than Yes ends without printing or messaging.
            if (MessageBox.Show(string.Format("Tem certeza que deseja imprimir {0} item(ns)?", _listaHierarquiaSelecionados.Where(p => !p.DataRemocaoGrupo.HasValue).Count()), "Malote", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    foreach (var itemGrupo in _listaHierarquiaSelecionados.Where(p => !p.DataRemocaoGrupo.HasValue))
                    {
                        // Each label needs the full agrupador, so it is loaded by CodigoGrupoFilho
                        // with its product, document type, label unit, unit and group type views
                        // included.
                        var item = _agrupadorService.Load(new Agrupador { Codigo = (long)itemGrupo.CodigoGrupoFilho }, new ObservableCollection<string>() { "VW_PRODUTO", "VW_TIPO_DOCUMENTO", "VW_UNIDADE_ETIQUETA", "VW_UNIDADE", "TA_TIPO_GRUPO" });

                        // A missing related view becomes a null label field instead of an error.
                        var produto = item.VW_PRODUTO != null ? item.VW_PRODUTO.NO_PRODUTO : null;
                        var tipoDocumento = item.VW_TIPO_DOCUMENTO != null ? item.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : null;
                        var unidadeEtiqueta = item.VW_UNIDADE_ETIQUETA != null ? item.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE : null;

                        Corporativo.Infrastructure.Util.Impressao.ImprimirEtiquetaAgrupador(item, String.Empty, unidadeEtiqueta, produto, tipoDocumento);
                    }
                }
                catch (Exception)
                {

                    // The exception is rethrown unchanged: labels already printed stay printed,
                    // and the success message is not published.
                    throw;
                }
                var message2 = new MessageEventArgs("Item(ns) impresso(s) com sucesso!", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Sucesso);
                _eventAggregator.GetEvent<MessageEvent>().Publish(message2);
            }
        }

        /// <summary>
        /// Populas the gride hierarquia.
        /// </summary>
        private void PopulaGrideHierarquia()
        {
            // Nothing is loaded while Agrupador is null or not yet saved, and the grid then keeps
            // its previous rows.
            if (Agrupador != null && Agrupador.CO_SEQ_GRUPO > 0)
            {
                // One page of children is requested, with the shared paging state passed by ref.
                var list = _agrupadorService.LoadFilhosAgrupadorGroupHierarchyPaginado((long)Agrupador.CO_SEQ_GRUPO, false, ref _pgControl);
                // Except for MODULO and ESTANTE, rows are ordered by the digits of
                // DescricaoMetadataGrupo; the sort covers only this page's rows, not the whole
                // set.
                if (Agrupador.CO_TIPO_GRUPO != (int)TipoGrupoEnum.MODULO && Agrupador.CO_TIPO_GRUPO != (int)TipoGrupoEnum.ESTANTE)
                {
                    list = new ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia>(list.OrderBy(p => p.DescricaoMetadataGrupo.GetOnlyNumbersOrDefault()));
                }
                // Assigning a new collection drops any rows that were expanded earlier.
                HierarchycalGrid = list;
            }
        }

        /// <summary>
        /// Geras the agrupador filho.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void GerarAgrupadorFilho(object obj)
        {
            // The parameter must be an object array holding the formatted group number at [0] and
            // the parent row's index in HierarchycalGrid at [1]; if it is not an array, lstObj is
            // null and the indexing throws.
            object[] lstObj = obj as object[];
            string tipoDoGrupo = lstObj[0].ToString().Substring(0, 2);
            int nuGrupo = int.Parse(lstObj[0].ToString().CapturarNumAgrupador());
            // A zero numeric part means there is no real agrupador, and nothing is expanded.
            if (nuGrupo > 0)
            {
                Corporativo.POCO.Retorno.Hierarquia hierarquiaPai = HierarchycalGrid[int.Parse(lstObj[1].ToString())];
                // Another local paging object hides the field; its page size equals the parent's
                // QuantidadeFilho, so all children come back in one page without touching the
                // grid's page.
                PaginacaoControl _pgControl = new PaginacaoControl { RegistrosPorPagina = hierarquiaPai.QuantidadeFilho, PaginaAtual = 1 };
                // New rows go right after the parent: a parent at index 4 with two children puts
                // them at 5 and 6.
                int indice = HierarchycalGrid.IndexOf(hierarquiaPai) + 1;
                // Caixa rows skip the child-agrupador load and get only the documents added by the
                // block further down.
                if (TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO != (long)Enumeradores.TipoAgrupador.Caixa)
                {
                    ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.Hierarquia> filhos = _agrupadorService.LoadFilhosAgrupadorGroupHierarchyPaginado((long)nuGrupo, false, ref _pgControl);
                    // Uses the same ordering rule as PopulaGrideHierarquia: every type except
                    // MODULO and ESTANTE is ordered by the digits of DescricaoMetadataGrupo.
                    if (TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO != (int)TipoGrupoEnum.MODULO && TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO != (int)TipoGrupoEnum.ESTANTE)
                    {
                        filhos = new ObservableCollection<Hierarquia>(filhos.OrderBy(p => p.DescricaoMetadataGrupo.GetOnlyNumbersOrDefault()));
                    }
                    foreach (var filho in filhos)
                    {
                        filho.LevelHierarquia = hierarquiaPai.LevelHierarquia + 1;

                        // Since Caixa was excluded above, only Paletizacao reaches this branch.
                        // Each child's documents are attached to that child's Filhos list one
                        // level further down and are not inserted into the grid.
                        if (TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Caixa
                            || TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Paletizacao)
                        {
                            // Filter reuses the local paging object by ref, and First throws if
                            // the service returns no agrupador for the child.
                            var docs = _agrupadorService.Filter(new Agrupador { Codigo = (long)filho.CodigoGrupoFilho },
                                                                ref _pgControl,
                                                                new ObservableCollection<string>() { "RL_DOC_GRUPO" }).First().RL_DOC_GRUPO.ToList();

                            foreach (var item in docs)
                            {
                                var filhoDoc = new Hierarquia
                                {
                                    Inversa = false,
                                    NumeroFormatadoGrupo = item.NUMERO_DOC_FORMATADO,
                                    TipoAgrupadorGrupo = "Documento",
                                    DataEntradaGrupo = item.DT_ENTRADA,
                                    DataRemocaoGrupo = item.DT_REMOCAO,
                                    CodigoDocumentoGrupo = item.CO_SEQ_DOC_GRUPO,
                                    Filhos = new List<Hierarquia>(),
                                    Pai = filho,
                                    LevelHierarquia = filho.LevelHierarquia + 1,
                                    ControleDataRemocao = false
                                };

                                filho.Filhos.Add(filhoDoc);
                            }
                        }

                        // Pai links each inserted row to its parent row, and collapsing relies on
                        // that link.
                        filho.Pai = hierarquiaPai;
                        HierarchycalGrid.Insert(indice, filho);
                        // Advancing the index keeps the children in their loaded order.
                        indice++;
                    }
                }
                // For Caixa and Paletizacao, the parent's own documents are then listed as grid
                // rows below it.
                if (TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Caixa
                    || TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Paletizacao)
                {
                    //Busca de documentos
                    var filtroDoc = new Agrupador()
                    {
                        Codigo = (long)hierarquiaPai.CodigoGrupoFilho
                    };

                    var docFilhos = _agrupadorService.Filter(
                        filtroDoc,
                        ref _pgControl,
                        new ObservableCollection<string>() { "RL_DOC_GRUPO.TB_DOCUMENTOS.VW_UNIDADE_ORIGEM" }).First().RL_DOC_GRUPO.ToList();

                    foreach (var item in docFilhos)
                    {
                        // Document rows sit one level under the parent, and "*****" is shown when
                        // the document has no origin unit.
                        var filho = new Hierarquia
                        {
                            Inversa = false,
                            NumeroFormatadoGrupo = item.NUMERO_DOC_FORMATADO,
                            TipoAgrupadorGrupo = "Documento",
                            UnidadeOrigemGrupo = item.TB_DOCUMENTOS.VW_UNIDADE_ORIGEM != null ? item.TB_DOCUMENTOS.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE : "*****",
                            DataEntradaGrupo = item.DT_ENTRADA,
                            DataRemocaoGrupo = item.DT_REMOCAO,
                            CodigoDocumentoGrupo = item.CO_SEQ_DOC_GRUPO,
                            Filhos = new List<Hierarquia>(),
                            Pai = hierarquiaPai,
                            LevelHierarquia = hierarquiaPai.LevelHierarquia + 1,
                            ControleDataRemocao = false
                        };

                        if (TipoGrupoCache.BuscarGrupo(tipoDoGrupo).CO_SEQ_TIPO_GRUPO == (long)Enumeradores.TipoAgrupador.Paletizacao)
                        {
                            // Only Paletizacao also records each document in the parent row's
                            // Filhos list.
                            HierarchycalGrid[int.Parse(lstObj[1].ToString())].Filhos.Add(filho);
                        }
                        // The index is not advanced here, so each document is inserted at the same
                        // spot, ahead of the previous one: documents A then B end up as B, A. For
                        // Paletizacao they land after the inserted child rows.
                        HierarchycalGrid.Insert(indice, filho);
                    }
                }
            }
        }

        /// <summary>
        /// Removers the agrupador filho.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void RemoverAgrupadorFilho(object obj)
        {
            // Expects the same object array as GerarAgrupadorFilho, with the formatted number at
            // [0] and the parent row index at [1].
            object[] lstObj = obj as object[];
            int nuGrupo = int.Parse(lstObj[0].ToString().CapturarNumAgrupador());
            if (nuGrupo != 0)
            {
                Hierarquia hierarquiaPai = HierarchycalGrid[int.Parse(lstObj[1].ToString())];
                // A parent that reports no children is left as it is.
                if (hierarquiaPai.QuantidadeFilho > 0)
                {
                    // The matches are copied first because removing from HierarchycalGrid while
                    // enumerating it would throw. Only rows whose direct Pai has the same
                    // CodigoGrupoGrupo are removed, so deeper rows expanded under them stay in the
                    // grid.
                    ObservableCollection<Hierarquia> HierarchycalGridTemp = new ObservableCollection<Hierarquia>(HierarchycalGrid.Where(p => p.Pai != null && p.Pai.CodigoGrupoGrupo == hierarquiaPai.CodigoGrupoGrupo));
                    foreach (Hierarquia item in HierarchycalGridTemp)
                        HierarchycalGrid.Remove(item);
                }
            }
        }
    }
}
