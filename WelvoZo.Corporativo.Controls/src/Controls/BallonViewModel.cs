/*
 * View model driven by a Prism event: MEF creates a new instance for each import, and the
 * constructor subscribes to BallonEvent through the event aggregator. After that, each publication
 * copies the event's phrase and point into this instance's Frase and Point, and only Frase raises
 * a change notification.
 */
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using System.ComponentModel.Composition;
using System.Windows;

namespace WelvoZo.Corporativo.Controls.Controls
{
    [Export(typeof(BallonViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BallonViewModel : NotificationObject
    {
        #region [ Fields ]

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private Point _pointOfControl;
        private string _frase;

        #endregion

        #region [ Properties ]

        public Point Point
        {
            get { return _pointOfControl; }
            set
            {
                _pointOfControl = value;
            }
        }

        private string Frase
        {
            get { return _frase; }
            set
            {
                _frase = value;
                // Prism's NotificationObject takes the property as an expression, so the
                // notification names Frase without a string literal.
                RaisePropertyChanged(() => Frase);
            }
        }

        #endregion

        #region [ Main ]

        [ImportingConstructor]
        public BallonViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;

            Inicialize();
        }

        private void Inicialize()
        {
            // Subscription happens during construction, so publications made before this view
            // model exists never reach it.
            _eventAggregator.GetEvent<BallonEvent>().Subscribe(OnSelect);
        }

        #endregion

        #region [ Events ]

        private void OnSelect(BallonEventArgs e)
        {
            // The phrase is converted to text and stored through Frase so the change is announced,
            // while the point is cast to a WPF Point and stored with no notification.
            Frase = e.Frase.ToString();
            Point = (Point)e.Point;
        }

        #endregion
    }
}
