/*
 * Pairs the record-correction view with its view model, which is exported through MEF. Both view
 * and view model are created anew for each import (NonShared), and the view gets its view-model
 * type from CLViewBase. The view model holds no state beyond an event aggregator field, which it
 * exposes through an internal getter.
 */
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Registro {
    /// <summary>
    /// Interaction logic for CorrecaoRegistrosView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CorrecaoRegistrosView : CLViewBase<CorrecaoRegistrosViewModel> {
        public CorrecaoRegistrosView() {
            InitializeComponent();
        }
    }

    [Export(typeof(CorrecaoRegistrosViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CorrecaoRegistrosViewModel : CLViewModelBase {
        readonly IEventAggregator _eventAggregator;

        internal IEventAggregator EventAggregator {
            get { return _eventAggregator; }
        }

        public CorrecaoRegistrosViewModel() { }

    }
}
