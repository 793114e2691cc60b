/*
 * Empty view model exported to MEF with a new instance for each import; it only inherits
 * change-notification support from Prism's NotificationObject.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.Infrastructure.Events;

namespace WelvoZo.Corporativo.Controls.Controls
{
    [Export(typeof(TaskbarNotifierViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaskbarNotifierViewModel : NotificationObject
    {
        public TaskbarNotifierViewModel()
        {
        }
    }
}
