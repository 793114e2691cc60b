/*
 * Hosts three query tabs (simple, advanced and seal lookup) and lets callers broadcast a chosen
 * grouping record to subscribers. The constructor builds the tabs. RaiseAgrupadorSelecionado
 * forwards a record through AgrupadorSelecionado. LimparCamposConsultaAgrupadorUnificada reaches
 * through the view model to clear the simple and advanced tabs.
 */
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using System;
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExportAttribute(RegionName="ConsultaUnificadaGrupoViewRegion")]
    public partial class ConsultaUnificadaGrupoView : CLTabbedViewBase<ConsultaUnificadaGrupoViewModel>
    {
        public event EventHandler<AgrupadorEventArgs> AgrupadorSelecionado;

        public ConsultaUnificadaGrupoView()
        {
            InitializeComponent();

            // Each construction assigns a new Guid, so every NonShared instance gets its own
            // identifier.
            Guid = Guid.NewGuid();

            // Only the first two tabs are cleared by LimparCamposConsultaAgrupadorUnificada and
            // receive CanSelectAgrupador from the view model; the seal tab is touched by neither.
            AddTab<CapaLoteView, CapaLoteViewModel>("Simplificada", "Consulta Simples");
            AddTab<ConsultaAgrupadorView, ConsultaAgrupadorViewModel>("Avançada", "Consulta Avançada");
            AddTab<ConsultaLacreSOLREVIAView, ConsultaLacreSOLREVIAViewModel>("Lacre CEINP", "Lacre CEINP");
        }

        public void RaiseAgrupadorSelecionado(TB_AGRUPADOR agrupador) {
            // With no subscriber or a null record the call does nothing, and no event is raised.
            if (AgrupadorSelecionado != null && agrupador != null) {
                AgrupadorSelecionado(this, new AgrupadorEventArgs() {Agrupador = agrupador});
            }
        }

        public void LimparCamposConsultaAgrupadorUnificada()
        {
            ViewModel.CapaLote.LimparCamposConsultaAgrupador();
            ViewModel.ConsultaAgrupador.LimparCamposConsultaAgrupador();
        }
    }
}
