// Stand-in for the Extended WPF Toolkit's MaskedTextBox (not served by any package feed): a
// TextBox that keeps its text in the shape of Mask. Only the members this project uses, written
// from those uses.
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    public class MaskedTextBox : TextBox
    {
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register("Mask", typeof(string), typeof(MaskedTextBox), new PropertyMetadata(null, OnMaskChanged));

        /// <summary>
        /// The shape of the text, e.g. "000.000.000-00": 0 a digit, 9 an optional digit, L or ? a
        /// letter, A or a a letter or digit, &amp; or C any character; anything else is written as is.
        /// </summary>
        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            ApplyMask();
            base.OnTextChanged(e);
        }

        private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MaskedTextBox)d).ApplyMask();
        }

        // Formatting is idempotent, so the change made here comes back once and stops.
        private void ApplyMask()
        {
            string masked = MaskFormatter.Format(Mask, Text);
            if (masked == Text)
                return;

            bool atEnd = CaretIndex >= Text.Length;
            int caret = CaretIndex;
            SetCurrentValue(TextProperty, masked);
            CaretIndex = atEnd ? masked.Length : System.Math.Min(caret, masked.Length);
        }
    }
}
