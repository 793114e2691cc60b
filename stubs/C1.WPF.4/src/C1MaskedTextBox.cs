// Stand-in for ComponentOne's C1.WPF.C1MaskedTextBox: a TextBox whose input follows Mask, in the
// mask language of System.ComponentModel.MaskedTextProvider (0 9 # L ? A a & C and literals).
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace C1.WPF
{
    public class C1MaskedTextBox : TextBox
    {
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register("Mask", typeof(string), typeof(C1MaskedTextBox), new PropertyMetadata(null, OnMaskChanged));

        public static readonly DependencyProperty ValidationDecoratorStyleProperty =
            DependencyProperty.Register("ValidationDecoratorStyle", typeof(Style), typeof(C1MaskedTextBox), new PropertyMetadata(null));

        private MaskedTextProvider _provider;
        private bool _updating;

        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        /// <summary>Style of the decoration shown around the box when its input is invalid.</summary>
        public Style ValidationDecoratorStyle
        {
            get { return (Style)GetValue(ValidationDecoratorStyleProperty); }
            set { SetValue(ValidationDecoratorStyleProperty, value); }
        }

        private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (C1MaskedTextBox)d;
            string mask = e.NewValue as string;
            box._provider = string.IsNullOrEmpty(mask) ? null : new MaskedTextProvider(mask) { ResetOnSpace = false };
            box.Reformat();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!_updating)
                Reformat();
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (_provider == null)
            {
                base.OnPreviewTextInput(e);
                return;
            }
            e.Handled = true;
            int start = SelectionStart;
            if (SelectionLength > 0)
                _provider.RemoveAt(start, start + SelectionLength - 1);
            int end;
            MaskedTextResultHint hint;
            if (_provider.Replace(e.Text, start, out end, out hint))
                Show(end + 1);
            else
                Show(start);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (_provider != null && (e.Key == Key.Back || e.Key == Key.Delete))
            {
                e.Handled = true;
                int start = SelectionStart;
                if (SelectionLength > 0)
                    _provider.RemoveAt(start, start + SelectionLength - 1);
                else if (e.Key == Key.Back && start > 0)
                    _provider.RemoveAt(--start);
                else if (e.Key == Key.Delete && start < _provider.Length)
                    _provider.RemoveAt(start);
                Show(start);
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        /// <summary>Puts the current text through the mask, keeping the characters that fit.</summary>
        private void Reformat()
        {
            if (_provider == null)
                return;
            _provider.Clear();
            int position = 0;
            foreach (char c in Text ?? string.Empty)
            {
                int found;
                MaskedTextResultHint hint;
                position = _provider.FindEditPositionFrom(position, true);
                if (position < 0)
                    break;
                if (_provider.IsEditPosition(position) && _provider.Replace(c, position, out found, out hint))
                    position = found + 1;
            }
            Show(CaretIndex);
        }

        private void Show(int caret)
        {
            _updating = true;
            int last = _provider.LastAssignedPosition;
            string text = last < 0 ? string.Empty : _provider.ToString(false, true, 0, last + 1);
            if (Text != text)
                Text = text;
            CaretIndex = System.Math.Min(System.Math.Max(caret, 0), Text.Length);
            _updating = false;
        }
    }
}
