/*
 * Holds the packages (TB_AGRUPADOR) of one lacre as GrupoLacreItem rows, using the same acceptance
 * rules as the document grid. CarregarListaInicial builds ListaAgrupadorPacote from the child
 * links that have not been removed. Each GrupoLacreItem compares its package's newest top-level
 * tramite with the lacre's tramite to set its editable and accepted state. Unlike the document
 * list, this one has no filtering.
 */
using WelvoZo.Corporativo.Infrastructure;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView
{
    /// <summary>
    /// MEF creates a new instance for each import because of the NonShared policy.
    /// </summary>
    [Export(typeof(LacreGridGruposViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LacreGridGruposViewModel : CLViewModelBase
    {
        #region Properties

        private ObservableCollection<GrupoLacreItem> _listaAgrupadorPacote;
        public ObservableCollection<GrupoLacreItem> ListaAgrupadorPacote
        {
            get { return _listaAgrupadorPacote ?? (_listaAgrupadorPacote = new ObservableCollection<GrupoLacreItem>()); }
            set
            {
                _listaAgrupadorPacote = value;
                RaisePropertyChanged(() => ListaAgrupadorPacote);
            }
        }

        private bool _canEdit;
        public bool CanEdit
        {
            get { return _canEdit; }

            set
            {
                _canEdit = value;
                RaisePropertyChanged(() => CanEdit);
            }
        }

        #endregion

        #region Construtor

        [ImportingConstructor]
        public LacreGridGruposViewModel() { }


        /// <summary>
        /// Child links with DT_REMOCAO set are left out, and setting the property raises change
        /// notification for the grid.
        /// </summary>
        public void CarregarListaInicial(IEnumerable<RL_AGRUPADOR_AGRUPADOR> rlAgrupadorAgrupadorFilhos, TB_TRAMITE tramiteDoLacre)
        {
            ListaAgrupadorPacote = new ObservableCollection<GrupoLacreItem>(
               rlAgrupadorAgrupadorFilhos.Where(a => !a.DT_REMOCAO.HasValue).
               Select(a => new GrupoLacreItem(a.TB_AGRUPADOR_FILHO, tramiteDoLacre)));
        }

        #endregion

    }

    /// <summary>
    /// A package row. PcAceito is the accept tick, and IsReadOnly blocks editing of the PcAceito
    /// column.
    /// </summary>
    public class GrupoLacreItem
    {
        public TB_AGRUPADOR Pacote { get; set; }
        public bool PcAceito { get; set; }
        public bool IsReadOnly { get; set; }

        #region .: Constructors :.

        private GrupoLacreItem() { }

        public GrupoLacreItem(TB_AGRUPADOR agrupador, TB_TRAMITE tramiteLacre)
        {
            Pacote = agrupador;
            PcAceito = false;
            IsReadOnly = true;
            // With no tramites or no lacre tramite, the row stays read-only and not accepted.
            if (Pacote.TB_TRAMITE == null || !Pacote.TB_TRAMITE.Any() || tramiteLacre == null)
            {
                return;
            }

            var tramiteMaisRecente = RetornaUltimoTramitePai();

            if (tramiteMaisRecente.CO_UNIDADE_DESTINO == tramiteLacre.CO_UNIDADE_DESTINO)
            {
                // The row is editable only when destination unit, action type, status and calendar
                // day all match the lacre's tramite.
                if (tramiteMaisRecente.ST_TIPO_ACAO == tramiteLacre.ST_TIPO_ACAO
                    && tramiteMaisRecente.ST_TRAMITE == tramiteLacre.ST_TRAMITE
                    && tramiteMaisRecente.DT_TRAMITE.Date == tramiteLacre.DT_TRAMITE.Date)
                {
                    IsReadOnly = false;
                }
            }
            // An accepted tramite wins over the match above: the row is read-only and already
            // ticked.
            if (tramiteMaisRecente.ST_TRAMITE == (byte)POCO.Enums.SituacaoTramite.ACEITO)
            {
                IsReadOnly = true;
                PcAceito = true;
            }
        }

        #endregion

        #region .: Methods :.

        /// <summary>
        /// Returns the tramite to accept only for an editable, ticked row; GetTramiteParaDivergir
        /// covers the editable rows that are not ticked.
        /// </summary>
        internal TB_TRAMITE GetTramiteParaAceite()
        {
            if (!PcAceito || IsReadOnly)
                return null;
            return RetornaUltimoTramitePai();
        }

        internal TB_TRAMITE GetTramiteParaDivergir()
        {
            if (PcAceito || IsReadOnly)
                return null;
            return RetornaUltimoTramitePai();
        }

        /// <summary>
        /// Orders the package's tramites newest first and returns the first one without a parent;
        /// First throws when none qualifies.
        /// </summary>
        public TB_TRAMITE RetornaUltimoTramitePai()
        {
            var items = Pacote.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE);
            return items.First(n => !n.CO_TRAMITE_PAI.HasValue);
        }

        #endregion
    }
}
