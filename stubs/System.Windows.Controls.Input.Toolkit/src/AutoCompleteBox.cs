// Stand-in for the WPF Toolkit's AutoCompleteBox (not served by any package feed): a text box
// that, as the user types, drops down the items of ItemsSource starting with the typed text and
// lets one be picked. Only the members this project uses, written from those uses.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace System.Windows.Controls
{
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
    [TemplatePart(Name = "PART_ListBox", Type = typeof(ListBox))]
    public class AutoCompleteBox : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AutoCompleteBox));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(AutoCompleteBox),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(AutoCompleteBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(AutoCompleteBox),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsDropDownOpenChanged));

        public static readonly RoutedEvent DropDownClosedEvent =
            EventManager.RegisterRoutedEvent("DropDownClosed", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<bool>), typeof(AutoCompleteBox));

        private TextBox _textBox;
        private ListBox _listBox;
        private bool _settingText;

        static AutoCompleteBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoCompleteBox), new FrameworkPropertyMetadata(typeof(AutoCompleteBox)));
        }

        public event RoutedPropertyChangedEventHandler<bool> DropDownClosed
        {
            add { AddHandler(DropDownClosedEvent, value); }
            remove { RemoveHandler(DropDownClosedEvent, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>The item whose text equals Text; setting it writes its text into the box.</summary>
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            if (_textBox != null)
                _textBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
            if (_listBox != null)
                _listBox.PreviewMouseLeftButtonUp -= ListBox_PreviewMouseLeftButtonUp;

            base.OnApplyTemplate();

            _textBox = GetTemplateChild("PART_TextBox") as TextBox;
            _listBox = GetTemplateChild("PART_ListBox") as ListBox;
            if (_textBox != null)
                _textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
            if (_listBox != null)
                _listBox.PreviewMouseLeftButtonUp += ListBox_PreviewMouseLeftButtonUp;
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // Focus() on the box itself goes on to its text box.
            if (e.OriginalSource == this && _textBox != null)
                _textBox.Focus();
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AutoCompleteBox box = (AutoCompleteBox)d;
            if (box._settingText)
                return;

            string text = (string)e.NewValue ?? string.Empty;
            List<object> matches = new List<object>();
            object exact = null;
            if (box.ItemsSource != null && text.Length > 0)
            {
                foreach (object item in box.ItemsSource)
                {
                    string itemText = item == null ? string.Empty : item.ToString();
                    if (itemText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                        matches.Add(item);
                    if (exact == null && string.Equals(itemText, text, StringComparison.CurrentCultureIgnoreCase))
                        exact = item;
                }
            }

            box._settingText = true;
            box.SelectedItem = exact;
            box._settingText = false;

            // Suggestions drop down only for what the user types, not for text set by code.
            if (box._textBox != null && box._textBox.IsKeyboardFocusWithin)
            {
                if (box._listBox != null)
                    box._listBox.ItemsSource = matches;
                box.IsDropDownOpen = matches.Count > 0;
            }
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AutoCompleteBox box = (AutoCompleteBox)d;
            if (box._settingText || e.NewValue == null)
                return;

            box._settingText = true;
            box.Text = e.NewValue.ToString();
            box._settingText = false;
        }

        private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            if (oldValue && !newValue)
            {
                AutoCompleteBox box = (AutoCompleteBox)d;
                box.RaiseEvent(new RoutedPropertyChangedEventArgs<bool>(oldValue, newValue, DropDownClosedEvent));
            }
        }

        private void Commit(object item)
        {
            if (item != null)
            {
                SelectedItem = item;
                if (_textBox != null)
                    _textBox.CaretIndex = _textBox.Text.Length;
            }
            IsDropDownOpen = false;
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!IsDropDownOpen || _listBox == null)
                return;

            switch (e.Key)
            {
                case Key.Down:
                    if (_listBox.SelectedIndex < _listBox.Items.Count - 1)
                        _listBox.SelectedIndex++;
                    _listBox.ScrollIntoView(_listBox.SelectedItem);
                    e.Handled = true;
                    break;
                case Key.Up:
                    if (_listBox.SelectedIndex > 0)
                        _listBox.SelectedIndex--;
                    _listBox.ScrollIntoView(_listBox.SelectedItem);
                    e.Handled = true;
                    break;
                case Key.Enter:
                case Key.Tab:
                    Commit(_listBox.SelectedItem);
                    break;
                case Key.Escape:
                    IsDropDownOpen = false;
                    e.Handled = true;
                    break;
            }
        }

        private void ListBox_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem container = ItemsControl.ContainerFromElement(_listBox, (DependencyObject)e.OriginalSource) as ListBoxItem;
            if (container != null)
            {
                Commit(_listBox.ItemContainerGenerator.ItemFromContainer(container));
                if (_textBox != null)
                    _textBox.Focus();
            }
        }
    }
}
