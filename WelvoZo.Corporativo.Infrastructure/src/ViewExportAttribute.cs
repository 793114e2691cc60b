/*
 * Exports a view to MEF as an object, with the name of the Prism region it belongs to as its
 * metadata (read back through IViewRegionRegistration), so that AutoPopulateExportedViewsBehavior
 * can place it in that region when the region appears.
 */
using System;
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Infrastructure
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [MetadataAttribute]
    public sealed class ViewExportAttribute : ExportAttribute, IViewRegionRegistration
    {
        public ViewExportAttribute()
            : base(typeof(object))
        {
        }

        public string RegionName { get; set; }
    }
}
