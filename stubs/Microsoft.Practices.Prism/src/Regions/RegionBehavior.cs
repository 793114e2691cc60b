// Stand-in for Prism 4's region behaviours: IRegionBehavior, the RegionBehavior base whose
// OnAttach runs once the behaviour is given its region, and IHostAwareRegionBehavior for a
// behaviour that also needs the control hosting the region.
using System;
using System.Windows;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionBehavior
    {
        IRegion Region { get; set; }

        void Attach();
    }

    public interface IHostAwareRegionBehavior : IRegionBehavior
    {
        DependencyObject HostControl { get; set; }
    }

    public abstract class RegionBehavior : IRegionBehavior
    {
        private IRegion region;

        public bool IsAttached { get; private set; }

        public IRegion Region
        {
            get { return this.region; }
            set
            {
                if (this.IsAttached)
                {
                    throw new InvalidOperationException("The behaviour is already attached to a region.");
                }
                this.region = value;
            }
        }

        public void Attach()
        {
            if (this.region == null)
            {
                throw new InvalidOperationException("The behaviour has no region to attach to.");
            }
            this.IsAttached = true;
            this.OnAttach();
        }

        protected abstract void OnAttach();
    }
}
