/*
 * Once the control's template is applied, gives keyboard focus to the template part named "Text"
 * if that part is a TextBox.
 */
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Controls
{
    public class AutoCompleteBoxCL : UserControl
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var val = Template.FindName("Text", this) as TextBox;
            if (val != null)
            {
                val.Focus();
            }
        }
    }
}
