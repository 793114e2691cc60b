// Stand-in for the Extended WPF Toolkit's DateTimePicker (not served by any package feed): the
// framework's DatePicker with the toolkit's Value and Format. Only the members this project
// uses, written from those uses.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public enum DateTimeFormat
    {
        ShortDate,
        LongDate
    }

    public class DateTimePicker : DatePicker
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(DateTime?), typeof(DateTimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty FormatProperty =
            DependencyProperty.Register("Format", typeof(DateTimeFormat), typeof(DateTimePicker),
                new PropertyMetadata(DateTimeFormat.ShortDate, OnFormatChanged));

        /// <summary>The chosen date; null when the box is empty. Kept equal to SelectedDate.</summary>
        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public DateTimeFormat Format
        {
            get { return (DateTimeFormat)GetValue(FormatProperty); }
            set { SetValue(FormatProperty, value); }
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            SetCurrentValue(ValueProperty, SelectedDate);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(SelectedDateProperty, (DateTime?)e.NewValue);
        }

        private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(SelectedDateFormatProperty,
                (DateTimeFormat)e.NewValue == DateTimeFormat.LongDate ? DatePickerFormat.Long : DatePickerFormat.Short);
        }
    }
}
