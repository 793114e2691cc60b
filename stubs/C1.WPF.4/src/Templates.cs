// Part of the ComponentOne C1.WPF stand-in: builds the small control templates its controls use.
using System.Windows;
using System.Windows.Controls;

namespace C1.WPF.Utilities
{
    internal static class Templates
    {
        internal static FrameworkElementFactory Element<T>(string name = null)
        {
            var factory = new FrameworkElementFactory(typeof(T));
            if (name != null)
                factory.Name = name;
            return factory;
        }

        internal static ControlTemplate Make<TControl>(FrameworkElementFactory root)
        {
            var template = new ControlTemplate(typeof(TControl)) { VisualTree = root };
            template.Seal();
            return template;
        }

        /// <summary>A Border that shows the control's background, border and padding around children.</summary>
        internal static FrameworkElementFactory Frame()
        {
            var border = Element<Border>();
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Control.BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Control.BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Control.BorderThicknessProperty));
            border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(Control.PaddingProperty));
            return border;
        }
    }
}
