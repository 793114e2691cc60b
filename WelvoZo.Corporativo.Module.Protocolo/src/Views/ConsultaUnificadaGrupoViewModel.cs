/*
 * The unified-query view model exposes the three tab views as typed properties and keeps a
 * CanSelectAgrupador flag that it copies into the simple and advanced tab view models. MEF
 * supplies the event aggregator and region manager through the importing constructor. Both
 * ITabDefinition.DefineTab overloads throw NotSupportedException, so this view model cannot be
 * configured through tab parameters.
 */
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    [Export(typeof(ConsultaUnificadaGrupoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaUnificadaGrupoViewModel : CLTabbedViewModelBase, ITabDefinition
    {
        private bool _canSelectAgrupador;

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// Each read calls GetTabContent again, and this class keeps no cached reference to the tab
        /// view.
        /// </summary>
        public CapaLoteView CapaLote
        {
            get { return GetTabContent<CapaLoteView>(); }
        }

        public ConsultaAgrupadorView ConsultaAgrupador
        {
            get { return GetTabContent<ConsultaAgrupadorView>(); }
        }

        public ConsultaLacreSOLREVIAView ConsultaLacreSOLREVIA
        {
            get { return GetTabContent<ConsultaLacreSOLREVIAView>(); }
        }

        public bool CanSelectAgrupador
        {
            get
            {
                return _canSelectAgrupador;
            }

            // The value is stored first and then pushed into the CapaLote and ConsultaAgrupador
            // view models before change notification is raised. The seal tab never receives the
            // flag.
            set
            {
                _canSelectAgrupador = value;
                CapaLote.ViewModel.CanSelectAgrupador = _canSelectAgrupador;
                ConsultaAgrupador.ViewModel.CanSelectAgrupador = _canSelectAgrupador;
                RaisePropertyChanged(() => CanSelectAgrupador);
            }
        }

        [ImportingConstructor]
        public ConsultaUnificadaGrupoViewModel(IEventAggregator eventAggregator, IRegionManager regionManager)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
        }

        /// <summary>
        /// Any caller that tries to define this tab with a parameter or a dictionary gets
        /// NotSupportedException.
        /// </summary>
        public void DefineTab(object parameter)
        {
            throw new NotSupportedException();
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
            throw new NotSupportedException();
        }
    }
}
