// Stand-ins for ComponentOne's simpler C1.WPF controls: C1TabControl, C1TabItem, C1ScrollViewer,
// C1StyleSelector and C1DataTemplateSelector are the WPF controls they resemble.
using System.Windows.Controls;

namespace C1.WPF
{
    public class C1TabControl : TabControl
    {
    }

    public class C1TabItem : TabItem
    {
    }

    public class C1ScrollViewer : ScrollViewer
    {
    }

    public class C1StyleSelector : StyleSelector
    {
    }

    public class C1DataTemplateSelector : DataTemplateSelector
    {
        private readonly System.Windows.ResourceDictionary _resources = new System.Windows.ResourceDictionary();

        /// <summary>The templates the selector picks from, declared with it in XAML.</summary>
        public System.Windows.ResourceDictionary Resources
        {
            get { return _resources; }
        }
    }
}
