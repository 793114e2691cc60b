/*
 * Provides the shared view model for following a single tramite (TB_TRAMITE): a caller sets
 * CurrentTramite, then CarregaTramites copies its id, status date and status into bindable
 * properties. JustificativaEncerramento and VerDivergencia look up the tramite's conversation
 * entries by type. They either place the found text in ApresentaDivergencia and return true, or
 * show an information box and return false.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Util.Extensions;
using Microsoft.Practices.Prism.Events;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.AcompanhaTramites
{
    /// <summary>
    /// Shared creation means every importer gets the same instance, so CurrentTramite and the
    /// displayed values carry over between uses.
    /// </summary>
    [Export(typeof(AcompanhaTramitesViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class AcompanhaTramitesViewModel : CLViewModelBase
    {
        private readonly ITramitacaoService _tramiteService;
        private readonly IEventAggregator _eventAggregator;
        #region Propriedades

        /// <summary>
        /// Setting this only raises its own change notification; the derived display properties
        /// stay stale until CarregaTramites runs.
        /// </summary>
        private TB_TRAMITE _currentTramite;

        public TB_TRAMITE CurrentTramite
        {
            get { return _currentTramite; }
            set
            {
                _currentTramite = value;
                RaisePropertyChanged(() => CurrentTramite);
            }
        }

        private Int64 _coSeqTramite;
        public Int64 CoSeqTramite
        {
            get { return _coSeqTramite; }
            set
            {
                _coSeqTramite = value;
                RaisePropertyChanged(() => CoSeqTramite);
            }
        }

        /// <summary>
        /// Holds the text form of DT_ST_TRAMITE as produced by ToString.
        /// </summary>
        private String _dataTramiteFinalizado;
        public String DataTramiteFinalizado
        {
            get { return _dataTramiteFinalizado; }
            set
            {
                _dataTramiteFinalizado = value;
                RaisePropertyChanged(() => DataTramiteFinalizado);
            }
        }

        /// <summary>
        /// Raw status byte of the tramite; ApresentaSituacao holds the same status as display text.
        /// </summary>
        private Byte _acompanhaSituacaoTramite;
        public Byte AcompanhaSituacaoTramite
        {
            get { return _acompanhaSituacaoTramite; }
            set
            {
                _acompanhaSituacaoTramite = value;
                RaisePropertyChanged(() => AcompanhaSituacaoTramite);
            }
        }

        private String _apresentaSituacao = string.Empty;
        public String ApresentaSituacao
        {
            get { return _apresentaSituacao; }
            set
            {
                _apresentaSituacao = value;
                RaisePropertyChanged(() => ApresentaSituacao);
            }
        }

        /// <summary>
        /// Shared by both lookups, so it shows either the closing justification or the divergence
        /// text, whichever was loaded last.
        /// </summary>
        private String _apresentaDivergencia = string.Empty;
        public String ApresentaDivergencia
        {
            get { return _apresentaDivergencia; }
            set
            {
                _apresentaDivergencia = value;
                RaisePropertyChanged(() => ApresentaDivergencia);
            }
        }
        #endregion
        
        [ImportingConstructor]
        public AcompanhaTramitesViewModel(ITramitacaoService tramitacaoService, IEventAggregator eventAggregator)
        {
            Inicialize();
            _eventAggregator = eventAggregator;
            _tramiteService = tramitacaoService;
        }

        public void Inicialize()
        {
        }

        public void CarregaTramites()
        {
            // With no tramite selected, the previously loaded values are left untouched.
            if (CurrentTramite == null) return;
            CoSeqTramite = CurrentTramite.CO_SEQ_TRAMITE;
            DataTramiteFinalizado = CurrentTramite.DT_ST_TRAMITE.ToString();
            AcompanhaSituacaoTramite = CurrentTramite.ST_TRAMITE;
            // The status byte is converted to SituacaoTramite, and ToStringValue supplies its
            // display text.
            ApresentaSituacao = CurrentTramite.ST_TRAMITE.ToEnum<POCO.Enums.SituacaoTramite>().ToStringValue();
        }

        /// <summary>
        /// Requires CurrentTramite to be set. It picks the first Cancelamento conversation entry. A
        /// null conversation list and a list without a cancellation entry show different messages,
        /// and both leave ApresentaDivergencia unchanged.
        /// </summary>
        public bool JustificativaEncerramento()
        {
            if (CurrentTramite.TA_TRAMITE_CONVERSA != null)
            {
                var conversa =
                    CurrentTramite.TA_TRAMITE_CONVERSA.FirstOrDefault(
                        n =>
                        n.TP_CONVERSA.ToEnum<TipoConversa>() == TipoConversa.Cancelamento);
                if (conversa != null)
                {
                    ApresentaDivergencia = conversa.TX_CONVERSA;
                    return true;
                }
                MessageBox.Show("Não foi cadastrado motivo de encerramento pois o acompanhamento ainda está ativo!", "Justificativa de Encerramento", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            MessageBox.Show("Não existem justificativas cadastradas!", "Justificativa de Encerramento", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            return false;
        }

        /// <summary>
        /// Looks for a divergence only while the status is Aguardando. Any other status, a null
        /// conversation list, or no Divergencia entry shows the same "no divergences" message and
        /// returns false.
        /// </summary>
        public bool VerDivergencia()
        {
            if (CurrentTramite.ST_TRAMITE.ToEnum<POCO.Enums.SituacaoTramite>() == POCO.Enums.SituacaoTramite.Aguardando)
            {
                if (CurrentTramite.TA_TRAMITE_CONVERSA != null)
                {
                    var divergencia =
                        CurrentTramite.TA_TRAMITE_CONVERSA.FirstOrDefault(
                            n =>
                            n.TP_CONVERSA.ToEnum<TipoConversa>() == TipoConversa.Divergencia);
                    if (divergencia != null)
                    {
                        ApresentaDivergencia = divergencia.TX_CONVERSA;
                        return true;
                    }
                    MessageBox.Show("Não existem divergências cadastradas!", "Motivo de divergência", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            MessageBox.Show("Não existem divergências cadastradas!", "Motivo de divergência", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            return false;
        }
    }
}
