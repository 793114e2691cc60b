// Stand-in for Prism 4's MefBootstrapper (Microsoft.Practices.Prism.MefExtensions): starts a
// Prism application on a MEF container. Run calls, in this order: ConfigureAggregateCatalog,
// the container over that catalog, ConfigureContainer (which, with the default configuration,
// exports the shared IEventAggregator, IRegionManager and IRegionBehaviorFactory), the
// ServiceLocator set to the container, ConfigureDefaultRegionBehaviors, CreateShell and, when
// there is a shell, InitializeShell.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.MefExtensions
{
    public abstract class MefBootstrapper
    {
        private bool useDefaultConfiguration = true;

        protected AggregateCatalog AggregateCatalog { get; private set; }

        protected CompositionContainer Container { get; private set; }

        protected DependencyObject Shell { get; private set; }

        public virtual void Run(bool runWithDefaultConfiguration)
        {
            this.useDefaultConfiguration = runWithDefaultConfiguration;

            this.AggregateCatalog = new AggregateCatalog();
            this.ConfigureAggregateCatalog();

            this.Container = new CompositionContainer(this.AggregateCatalog);
            this.ConfigureContainer();

            var locator = new MefServiceLocatorAdapter(this.Container);
            ServiceLocator.SetLocatorProvider(() => locator);

            this.ConfigureDefaultRegionBehaviors();

            this.Shell = this.CreateShell();
            if (this.Shell != null)
            {
                this.InitializeShell();
            }
        }

        protected virtual void ConfigureAggregateCatalog()
        {
        }

        protected virtual void ConfigureContainer()
        {
            if (!this.useDefaultConfiguration)
            {
                return;
            }

            // A container export of the same contract, from the catalogs, takes precedence.
            var batch = new CompositionBatch();
            if (!this.Container.GetExports<IEventAggregator>().Any())
            {
                batch.AddExportedValue<IEventAggregator>(new EventAggregator());
            }
            if (!this.Container.GetExports<IRegionManager>().Any())
            {
                batch.AddExportedValue<IRegionManager>(new RegionManager());
            }
            if (!this.Container.GetExports<IRegionBehaviorFactory>().Any())
            {
                batch.AddExportedValue<IRegionBehaviorFactory>(new RegionBehaviorFactory(this.CreateBehavior));
            }
            this.Container.Compose(batch);
        }

        /// <summary>
        /// The factory of the behaviours that every region gets; the overrides add their own to it.
        /// </summary>
        protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            return this.Container.GetExportedValue<IRegionBehaviorFactory>();
        }

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        // A behaviour that the catalogs export comes from the container; any other is created
        // here and gets its imports from the container.
        private object CreateBehavior(Type behaviorType)
        {
            string contract = AttributedModelServices.GetContractName(behaviorType);
            var export = this.Container.GetExports(behaviorType, null, contract).FirstOrDefault();
            if (export != null)
            {
                return export.Value;
            }

            object behavior = Activator.CreateInstance(behaviorType);
            this.Container.SatisfyImportsOnce(behavior);
            return behavior;
        }
    }
}
