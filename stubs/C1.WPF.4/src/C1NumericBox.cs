// Stand-in for ComponentOne's C1.WPF.C1NumericBox: a RangeBase whose Value is typed into a text
// box and kept between Minimum and Maximum.
using System.Windows;
using C1.WPF.Utilities;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace C1.WPF
{
    public class C1NumericBox : RangeBase
    {
        private static readonly ControlTemplate BoxTemplate = BuildTemplate();

        static C1NumericBox()
        {
            MinimumProperty.OverrideMetadata(typeof(C1NumericBox), new FrameworkPropertyMetadata(double.MinValue));
            MaximumProperty.OverrideMetadata(typeof(C1NumericBox), new FrameworkPropertyMetadata(double.MaxValue));
        }

        public C1NumericBox()
        {
            Template = BoxTemplate;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            var box = GetTemplateChild("PART_Text") as TextBox;
            if (e.NewFocus == this && box != null)
                box.Focus();
        }

        private static ControlTemplate BuildTemplate()
        {
            // Only a right-aligned text box is built, with no up and down buttons, unlike
            // ComponentOne's C1NumericBox, which shows spin buttons by default.
            var box = Templates.Element<TextBox>("PART_Text");
            box.SetBinding(TextBox.TextProperty, new Binding("Value")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
            });
            box.SetValue(TextBox.TextAlignmentProperty, TextAlignment.Right);
            return Templates.Make<C1NumericBox>(box);
        }
    }
}
