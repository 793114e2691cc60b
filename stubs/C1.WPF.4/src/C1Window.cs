// Stand-in for ComponentOne's C1.WPF.C1Window: a window-like panel that lives inside the page,
// with a title bar (Header), an optional close button and a Closing event that can cancel Close().
using System.ComponentModel;
using System.Windows;
using C1.WPF.Utilities;
using System.Windows.Controls;
using System.Windows.Media;

namespace C1.WPF
{
    public class C1Window : HeaderedContentControl
    {
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(C1Window), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowCloseButtonProperty =
            DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(C1Window), new PropertyMetadata(true));

        private static readonly ControlTemplate WindowTemplate = BuildTemplate();

        public event CancelEventHandler Closing;

        public C1Window()
        {
            Template = WindowTemplate;
            BorderBrush = Brushes.SteelBlue;
            BorderThickness = new Thickness(1);
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }

        /// <summary>Raises Closing and hides the window unless a handler cancels.</summary>
        public void Close()
        {
            var args = new CancelEventArgs();
            if (Closing != null)
                Closing(this, args);
            if (!args.Cancel)
            {
                IsActive = false;
                Visibility = Visibility.Collapsed;
            }
        }

        private static ControlTemplate BuildTemplate()
        {
            var close = Templates.Element<Button>();
            close.SetValue(ContentControl.ContentProperty, "\u00D7");
            close.SetValue(DockPanel.DockProperty, Dock.Right);
            close.SetValue(FrameworkElement.MarginProperty, new Thickness(2));
            close.SetBinding(UIElement.VisibilityProperty, new System.Windows.Data.Binding("ShowCloseButton")
            {
                RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });
            close.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                var window = ((FrameworkElement)s).TemplatedParent as C1Window;
                if (window != null)
                    window.Close();
            }));

            var title = Templates.Element<ContentPresenter>();
            title.SetValue(ContentPresenter.ContentSourceProperty, "Header");
            title.SetValue(FrameworkElement.MarginProperty, new Thickness(4, 2, 4, 2));
            title.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

            // The title bar holds only a close button and cannot be dragged in this stub, unlike
            // ComponentOne's C1Window, which also offers minimize and maximize buttons and lets
            // the user move and resize the window.
            var bar = Templates.Element<DockPanel>();
            bar.SetValue(DockPanel.DockProperty, Dock.Top);
            bar.SetValue(Panel.BackgroundProperty, Brushes.LightSteelBlue);
            bar.AppendChild(close);
            bar.AppendChild(title);

            var body = Templates.Element<ContentPresenter>();
            body.SetValue(ContentPresenter.ContentSourceProperty, "Content");

            var dock = Templates.Element<DockPanel>();
            dock.AppendChild(bar);
            dock.AppendChild(body);

            var frame = Templates.Frame();
            frame.AppendChild(dock);
            return Templates.Make<C1Window>(frame);
        }
    }
}
