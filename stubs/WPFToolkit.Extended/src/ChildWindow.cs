// Stand-in for the Extended WPF Toolkit's ChildWindow (not served by any package feed): a window
// drawn in place inside its parent panel, with a caption, a close button and an optional modal
// overlay. Only the members this project uses, written from those uses.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public enum WindowState
    {
        Closed,
        Open
    }

    public enum WindowStartupLocation
    {
        Manual,
        Center
    }

    [TemplatePart(Name = "PART_Window", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_CloseButton", Type = typeof(Button))]
    public class ChildWindow : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(object), typeof(ChildWindow));

        public static readonly DependencyProperty IsModalProperty =
            DependencyProperty.Register("IsModal", typeof(bool), typeof(ChildWindow), new PropertyMetadata(false));

        public static readonly DependencyProperty WindowStartupLocationProperty =
            DependencyProperty.Register("WindowStartupLocation", typeof(WindowStartupLocation), typeof(ChildWindow),
                new PropertyMetadata(WindowStartupLocation.Manual, OnPositionChanged));

        public static readonly DependencyProperty WindowStateProperty =
            DependencyProperty.Register("WindowState", typeof(WindowState), typeof(ChildWindow),
                new PropertyMetadata(WindowState.Closed, OnWindowStateChanged));

        public static readonly DependencyProperty LeftProperty =
            DependencyProperty.Register("Left", typeof(double), typeof(ChildWindow), new PropertyMetadata(0.0, OnPositionChanged));

        public static readonly DependencyProperty TopProperty =
            DependencyProperty.Register("Top", typeof(double), typeof(ChildWindow), new PropertyMetadata(0.0, OnPositionChanged));

        private FrameworkElement _window;
        private Button _closeButton;
        private bool _raisingClosing;

        static ChildWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ChildWindow), new FrameworkPropertyMetadata(typeof(ChildWindow)));
        }

        public ChildWindow()
        {
            // A window starts closed and is shown by Show().
            Visibility = Visibility.Collapsed;
        }

        /// <summary>Raised by Close(); setting Cancel keeps the window open.</summary>
        public event EventHandler<CancelEventArgs> Closing;

        /// <summary>Raised whenever the window goes from open to closed.</summary>
        public event EventHandler Closed;

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        /// <summary>When true, an overlay over the parent area blocks it while the window is open.</summary>
        public bool IsModal
        {
            get { return (bool)GetValue(IsModalProperty); }
            set { SetValue(IsModalProperty, value); }
        }

        public WindowStartupLocation WindowStartupLocation
        {
            get { return (WindowStartupLocation)GetValue(WindowStartupLocationProperty); }
            set { SetValue(WindowStartupLocationProperty, value); }
        }

        public WindowState WindowState
        {
            get { return (WindowState)GetValue(WindowStateProperty); }
            set { SetValue(WindowStateProperty, value); }
        }

        /// <summary>Offset of the window from the left of its area when not centred.</summary>
        public double Left
        {
            get { return (double)GetValue(LeftProperty); }
            set { SetValue(LeftProperty, value); }
        }

        /// <summary>Offset of the window from the top of its area when not centred.</summary>
        public double Top
        {
            get { return (double)GetValue(TopProperty); }
            set { SetValue(TopProperty, value); }
        }

        /// <summary>The element that receives the keyboard focus when the window opens.</summary>
        public FrameworkElement FocusedElement { get; set; }

        public void Show()
        {
            WindowState = WindowState.Open;
        }

        public void Close()
        {
            // A Close() called from a Closing handler is ignored: the close under way goes on.
            if (WindowState == WindowState.Closed || _raisingClosing)
                return;

            CancelEventArgs e = new CancelEventArgs();
            _raisingClosing = true;
            try
            {
                if (Closing != null)
                    Closing(this, e);
            }
            finally
            {
                _raisingClosing = false;
            }

            if (!e.Cancel)
                WindowState = WindowState.Closed;
        }

        public override void OnApplyTemplate()
        {
            if (_closeButton != null)
                _closeButton.Click -= CloseButton_Click;

            base.OnApplyTemplate();

            _window = GetTemplateChild("PART_Window") as FrameworkElement;
            _closeButton = GetTemplateChild("PART_CloseButton") as Button;
            if (_closeButton != null)
                _closeButton.Click += CloseButton_Click;

            UpdatePosition();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void UpdatePosition()
        {
            if (_window == null)
                return;

            if (WindowStartupLocation == WindowStartupLocation.Center)
            {
                _window.HorizontalAlignment = HorizontalAlignment.Center;
                _window.VerticalAlignment = VerticalAlignment.Center;
                _window.Margin = new Thickness(0);
            }
            else
            {
                _window.HorizontalAlignment = HorizontalAlignment.Left;
                _window.VerticalAlignment = VerticalAlignment.Top;
                _window.Margin = new Thickness(Left, Top, 0, 0);
            }
        }

        private static void OnPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ChildWindow)d).UpdatePosition();
        }

        private static void OnWindowStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ChildWindow window = (ChildWindow)d;
            if ((WindowState)e.NewValue == WindowState.Open)
            {
                window.Visibility = Visibility.Visible;
                if (window.FocusedElement != null)
                    window.Dispatcher.BeginInvoke(new Action(() => window.FocusedElement.Focus()));
            }
            else
            {
                window.Visibility = Visibility.Collapsed;
                if (window.Closed != null)
                    window.Closed(window, EventArgs.Empty);
            }
        }
    }
}
