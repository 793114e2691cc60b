// Stand-in for Prism 4's RegionManager: holds the application's named regions, and gives XAML the
// attached property RegionManager.RegionName. A ContentControl (or ItemsControl) that carries it
// becomes a region of that name once it is loaded: the region is registered with the
// IRegionManager of the ServiceLocator, gets every default behaviour of the
// IRegionBehaviorFactory, and the host shows the region's active view (or all its views).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.Regions
{
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(OnRegionNameChanged));

        private readonly RegionCollection regions = new RegionCollection();

        public IRegionCollection Regions
        {
            get { return this.regions; }
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        private static void OnRegionNameChanged(DependencyObject host, DependencyPropertyChangedEventArgs e)
        {
            var element = host as FrameworkElement;
            var name = e.NewValue as string;
            if (element == null || string.IsNullOrEmpty(name) || DesignerProperties.GetIsInDesignMode(host))
            {
                return;
            }

            // Waits for the host to load, so the whole view it lies in is composed first.
            if (element.IsLoaded)
            {
                CreateRegion(element, name);
                return;
            }
            RoutedEventHandler onLoaded = null;
            onLoaded = (s, a) =>
            {
                element.Loaded -= onLoaded;
                CreateRegion(element, name);
            };
            element.Loaded += onLoaded;
        }

        private static void CreateRegion(FrameworkElement host, string name)
        {
            var region = new Region(name);
            ServiceLocator.Current.GetInstance<IRegionManager>().Regions.Add(region);

            var contentHost = host as ContentControl;
            var itemsHost = host as ItemsControl;
            if (contentHost != null)
            {
                region.ActiveViews.CollectionChanged += (s, a) => contentHost.Content = region.ActiveViews.FirstOrDefault();
            }
            else if (itemsHost != null)
            {
                itemsHost.ItemsSource = region.Views;
            }

            var behaviors = ServiceLocator.Current.GetInstance<IRegionBehaviorFactory>();
            foreach (string key in behaviors.ToList())
            {
                IRegionBehavior behavior = behaviors.CreateFromKey(key);
                var hostAware = behavior as IHostAwareRegionBehavior;
                if (hostAware != null)
                {
                    hostAware.HostControl = host;
                }
                behavior.Region = region;
                behavior.Attach();
            }
        }

        private sealed class RegionCollection : IRegionCollection
        {
            private readonly Dictionary<string, IRegion> byName = new Dictionary<string, IRegion>();

            public IRegion this[string regionName]
            {
                get
                {
                    lock (this.byName)
                    {
                        IRegion region;
                        if (!this.byName.TryGetValue(regionName, out region))
                        {
                            throw new KeyNotFoundException("No region is named " + regionName + ".");
                        }
                        return region;
                    }
                }
            }

            public void Add(IRegion region)
            {
                lock (this.byName)
                {
                    if (this.byName.ContainsKey(region.Name))
                    {
                        throw new ArgumentException("A region named " + region.Name + " already exists.", "region");
                    }
                    this.byName.Add(region.Name, region);
                }
            }

            public IEnumerator<IRegion> GetEnumerator()
            {
                lock (this.byName)
                {
                    return this.byName.Values.ToList().GetEnumerator();
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }
}
