/*
 * Ignores the item and always returns the DataTemplate resource keyed "_tplOther", looked up from
 * the container.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Empresas.Views.ConsultaView
{
    public class PersonTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item,
                DependencyObject container)
        {
            return (container as FrameworkElement).FindResource("_tplOther") as DataTemplate;
        }
    }
}
