/*
 * Gives every item the same data template: it ignores the item and looks up the "_tplOther"
 * resource from the container element's resource scope.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Tramite
{
    public class PersonTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return (container as FrameworkElement).FindResource("_tplOther") as DataTemplate;
        }
    }
}
