/*
 * Returns the selector's own "TeamTemplate" resource for every item, or null when that key is
 * missing or does not hold a DataTemplate.
 */
using C1.WPF;
using System.Windows;

namespace WelvoZo.Corporativo.Controls.TreeView
{
    public class CustomTemplateSelector : C1DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return Resources["TeamTemplate"] as DataTemplate;
        }
    }
}
