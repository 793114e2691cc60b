// Stand-in for ComponentOne's C1.WPF.C1ComboBox and C1ComboBoxItem: WPF's ComboBox that also
// reports its changes through the C1 events (SelectedItemChanged, SelectedIndexChanged,
// IsDropDownOpenChanged, EditCompleted).
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace C1.WPF
{
    public class C1ComboBox : ComboBox
    {
        private int _lastIndex = -1;
        private object _lastItem;
        private string _textOnFocus;

        public event EventHandler<PropertyChangedEventArgs<object>> SelectedItemChanged;
        public event EventHandler<PropertyChangedEventArgs<int>> SelectedIndexChanged;
        public event EventHandler<PropertyChangedEventArgs<bool>> IsDropDownOpenChanged;

        /// <summary>Raised when the user leaves the box or presses Enter after the text changed.</summary>
        public event EventHandler EditCompleted;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            object oldItem = _lastItem;
            int oldIndex = _lastIndex;
            _lastItem = SelectedItem;
            _lastIndex = SelectedIndex;
            if (!Equals(oldItem, _lastItem) && SelectedItemChanged != null)
                SelectedItemChanged(this, new PropertyChangedEventArgs<object>(_lastItem));
            if (oldIndex != _lastIndex && SelectedIndexChanged != null)
                SelectedIndexChanged(this, new PropertyChangedEventArgs<int>(_lastIndex));
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            if (IsDropDownOpenChanged != null)
                IsDropDownOpenChanged(this, new PropertyChangedEventArgs<bool>(true));
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (IsDropDownOpenChanged != null)
                IsDropDownOpenChanged(this, new PropertyChangedEventArgs<bool>(false));
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (_textOnFocus == null)
                _textOnFocus = Text;
        }

        protected override void OnIsKeyboardFocusWithinChanged(System.Windows.DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if (!(bool)e.NewValue)
                CompleteEdit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter)
                CompleteEdit();
        }

        private void CompleteEdit()
        {
            bool changed = _textOnFocus != null && _textOnFocus != Text;
            _textOnFocus = IsKeyboardFocusWithin ? Text : null;
            if (changed && EditCompleted != null)
                EditCompleted(this, EventArgs.Empty);
        }
    }

    public class C1ComboBoxItem : ComboBoxItem
    {
    }
}
