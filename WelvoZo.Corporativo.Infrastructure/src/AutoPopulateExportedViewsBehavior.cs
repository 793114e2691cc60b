/*
 * Region behaviour registered by the Bootstrapper for every region: when the region is attached it
 * adds each view exported with [ViewExport] whose RegionName is that region's name, once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Infrastructure
{
    [Export(typeof(AutoPopulateExportedViewsBehavior))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AutoPopulateExportedViewsBehavior : RegionBehavior, IPartImportsSatisfiedNotification
    {
        [ImportMany(AllowRecomposition = true)]
        public Lazy<object, IViewRegionRegistration>[] RegisteredViews { get; set; }

        protected override void OnAttach()
        {
            AddRegisteredViews();
        }

        public void OnImportsSatisfied()
        {
            AddRegisteredViews();
        }

        private void AddRegisteredViews()
        {
            if (Region == null || RegisteredViews == null)
            {
                return;
            }

            foreach (var viewEntry in RegisteredViews.Where(v => v.Metadata.RegionName == Region.Name))
            {
                object view = viewEntry.Value;
                if (!Region.Views.Contains(view))
                {
                    Region.Add(view);
                }
            }
        }
    }
}
