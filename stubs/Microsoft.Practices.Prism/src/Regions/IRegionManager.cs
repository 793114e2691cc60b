// Stand-in for Prism 4's region contracts (Microsoft.Practices.Prism.Regions): the region
// manager, its collection of named regions, a region and its views.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>The region of that name; KeyNotFoundException when no host declares it.</summary>
        IRegion this[string regionName] { get; }

        void Add(IRegion region);
    }

    public interface IRegion
    {
        string Name { get; }

        /// <summary>Every view added to the region, in order of addition.</summary>
        IViewsCollection Views { get; }

        /// <summary>The views the host shows.</summary>
        IViewsCollection ActiveViews { get; }

        void Add(object view);

        void Deactivate(object view);
    }

    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }
}
