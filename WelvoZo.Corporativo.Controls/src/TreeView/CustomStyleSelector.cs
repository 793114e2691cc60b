/*
 * Style selector for C1 controls that returns null for every item, so it chooses no style.
 */
using C1.WPF;
using System.Windows;

namespace WelvoZo.Corporativo.Controls.TreeView
{
    public class CustomStyleSelector : C1StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            return null;
        }
    }
}
