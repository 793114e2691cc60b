// Stand-in for ComponentOne's C1.WPF.Docking: C1DockControl lays out its C1DockTabControls along
// its edges (each at its Dock side, the last one filling the rest). A tab control in Sliding mode
// shows only its tab strip until SlideOpen(), and SlideClose() hides it again. Each C1DockTabItem
// header has a close button; closing raises TabItemClosing, which can cancel it.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using C1.WPF;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.Docking")]

namespace C1.WPF.Docking
{
    public enum DockMode
    {
        Docked,
        Floating,
        Sliding
    }

    public class SlidingEventArgs : EventArgs
    {
    }

    public class C1DockControl : ItemsControl
    {
        private static readonly ItemsPanelTemplate DockPanelTemplate = BuildPanel();

        public C1DockControl()
        {
            ItemsPanel = DockPanelTemplate;
        }

        public event EventHandler<SlidingEventArgs> SlidingClosed;

        /// <summary>Hides every open sliding tab control and raises SlidingClosed.</summary>
        public void SlideClose(bool animate)
        {
            // The animate argument is ignored in this stub: each sliding tab control's content is
            // collapsed at once, while the library can animate the slide.
            foreach (var item in Items)
            {
                var tabs = item as C1DockTabControl;
                if (tabs != null && tabs.DockMode == DockMode.Sliding)
                    tabs.IsSlideOpen = false;
            }
            if (SlidingClosed != null)
                SlidingClosed(this, new SlidingEventArgs());
        }

        private static ItemsPanelTemplate BuildPanel()
        {
            var panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.SetValue(DockPanel.LastChildFillProperty, true);
            var template = new ItemsPanelTemplate(panel);
            template.Seal();
            return template;
        }
    }

    public class C1DockTabControl : TabControl
    {
        public static readonly DependencyProperty DockProperty =
            DependencyProperty.Register("Dock", typeof(Dock), typeof(C1DockTabControl), new PropertyMetadata(Dock.Left, Changed));

        public static readonly DependencyProperty DockModeProperty =
            DependencyProperty.Register("DockMode", typeof(DockMode), typeof(C1DockTabControl), new PropertyMetadata(DockMode.Docked, Changed));

        public static readonly DependencyProperty DockWidthProperty =
            DependencyProperty.Register("DockWidth", typeof(double), typeof(C1DockTabControl), new PropertyMetadata(double.NaN, Changed));

        private bool _slideOpen;
        private UIElement _contentHost;

        public C1DockTabControl()
        {
            DockPanel.SetDock(this, Dock);
        }

        public event EventHandler<CancelSourceEventArgs> TabItemClosing;

        public Dock Dock
        {
            get { return (Dock)GetValue(DockProperty); }
            set { SetValue(DockProperty, value); }
        }

        public DockMode DockMode
        {
            get { return (DockMode)GetValue(DockModeProperty); }
            set { SetValue(DockModeProperty, value); }
        }

        /// <summary>Width of the tab control when it is docked at the left or right.</summary>
        public double DockWidth
        {
            get { return (double)GetValue(DockWidthProperty); }
            set { SetValue(DockWidthProperty, value); }
        }

        internal bool IsSlideOpen
        {
            get { return _slideOpen; }
            set
            {
                _slideOpen = value;
                Update();
            }
        }

        /// <summary>Shows the content of a sliding tab control.</summary>
        public void SlideOpen()
        {
            IsSlideOpen = true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _contentHost = GetTemplateChild("PART_SelectedContentHost") as UIElement;
            Update();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new C1DockTabItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TabItem;
        }

        /// <summary>Raises TabItemClosing and, unless a handler cancels, removes the item.</summary>
        internal void Close(C1DockTabItem item)
        {
            var args = new CancelSourceEventArgs(item);
            if (TabItemClosing != null)
                TabItemClosing(this, args);
            if (args.Cancel)
                return;
            object entry = ItemContainerGenerator.ItemFromContainer(item);
            if (entry == DependencyProperty.UnsetValue)
                entry = item;
            if (ItemsSource == null)
                Items.Remove(entry);
        }

        private static void Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((C1DockTabControl)d).Update();
        }

        private void Update()
        {
            DockPanel.SetDock(this, Dock);
            // Floating is treated like Docked in this stub: the tab control stays in the dock
            // panel, whereas the library moves a floating tab control into its own window.
            bool open = DockMode != DockMode.Sliding || _slideOpen;
            if (_contentHost != null)
                _contentHost.Visibility = open ? Visibility.Visible : Visibility.Collapsed;
            bool side = Dock == Dock.Left || Dock == Dock.Right;
            Width = side && open ? DockWidth : double.NaN;
        }
    }

    /// <summary>A dock tab whose header carries a close button.</summary>
    public class C1DockTabItem : TabItem
    {
        private static readonly DataTemplate ClosableHeader = BuildHeader();

        public C1DockTabItem()
        {
            HeaderTemplate = ClosableHeader;
        }

        private static DataTemplate BuildHeader()
        {
            var text = new FrameworkElementFactory(typeof(ContentPresenter));
            text.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding("Header")
            {
                RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(TabItem), 1)
            });
            text.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            var close = new FrameworkElementFactory(typeof(Button));
            close.SetValue(ContentControl.ContentProperty, "\u00D7");
            close.SetValue(FrameworkElement.MarginProperty, new Thickness(6, 0, 0, 0));
            close.SetValue(Control.PaddingProperty, new Thickness(3, 0, 3, 0));
            close.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Close_Click));
            var row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            row.AppendChild(text);
            row.AppendChild(close);
            var template = new DataTemplate { VisualTree = row };
            template.Seal();
            return template;
        }

        private static void Close_Click(object sender, RoutedEventArgs e)
        {
            DependencyObject node = (DependencyObject)sender;
            while (node != null && !(node is C1DockTabItem))
                node = System.Windows.Media.VisualTreeHelper.GetParent(node);
            var item = node as C1DockTabItem;
            var owner = item == null ? null : ItemsControl.ItemsControlFromItemContainer(item) as C1DockTabControl;
            if (owner != null)
                owner.Close(item);
            e.Handled = true;
        }
    }
}
