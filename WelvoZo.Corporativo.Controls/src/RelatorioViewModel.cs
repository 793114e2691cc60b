/*
 * View model that MEF exports, with a new instance for each import. MEF builds it through the
 * importing constructor, which stores the region manager and event aggregator for later use.
 */
using System.Windows;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Core;

namespace WelvoZo.Corporativo.Controls
{
     [Export(typeof(RelatorioViewModel))]
     [PartCreationPolicy(CreationPolicy.NonShared)]
     public class RelatorioViewModel : CLViewModelBase
    {
        #region Fields
        private IEventAggregator _eventAggregator;        
        private IRegionManager _regionManager;
        #endregion

        #region Properties
        /// <summary>
        /// Internal, so only code in this assembly can reach the stored aggregator.
        /// </summary>
        internal IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        #endregion

        #region Contructors        

        /// <summary>
        /// MEF calls this constructor and supplies both exported services.
        /// </summary>
        [ImportingConstructor]
        public RelatorioViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
        }               
        #endregion

        #region Methods

        public void GerarRelatorio()
        {
        }
        #endregion

    }
}
