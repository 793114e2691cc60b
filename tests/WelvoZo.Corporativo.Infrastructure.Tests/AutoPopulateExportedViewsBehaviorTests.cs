/*
 * Checks that AutoPopulateExportedViewsBehavior, once MEF composes it and it is attached to a
 * region, adds the views exported under that region's name and no others. Two shared views are
 * exported for different regions, and the container holds both views plus the behavior, so the
 * behavior's imports are filled from those two.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using Xunit;

namespace WelvoZo.Corporativo.Infrastructure.Tests
{
    public class AutoPopulateExportedViewsBehaviorTests
    {
        [ViewExport(RegionName = "MessageRegion")]
        [PartCreationPolicy(CreationPolicy.Shared)]
        public class MessageView { }

        [ViewExport(RegionName = "EnderecoRegion")]
        [PartCreationPolicy(CreationPolicy.Shared)]
        public class EnderecoView { }

        [Fact]
        public void AttachedRegion_GetsTheViewsExportedForItsName()
        {
            // The behavior sits in its own TypeCatalog inside the same aggregate, so the two views
            // are visible to it as exports.
            var catalog = new AggregateCatalog(
                new TypeCatalog(typeof(MessageView), typeof(EnderecoView)),
                new TypeCatalog(typeof(AutoPopulateExportedViewsBehavior)));
            var container = new CompositionContainer(catalog);
            var behavior = container.GetExportedValue<AutoPopulateExportedViewsBehavior>();
            var region = new Region("MessageRegion");

            behavior.Region = region;
            // Region is assigned before Attach is called.
            behavior.Attach();

            // Single also fails when EnderecoView was added alongside, or when no view was added
            // at all.
            Assert.IsType<MessageView>(region.Views.Single());
        }
    }
}
