/*
 * Plain holder pairing a tab's header element with its content element.
 */
using System.Windows;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    public class TabItem
    {
        public UIElement HeaderContent { get; set; }
        public UIElement Content { get; set; }
    }
}
