// Stand-in for ComponentOne's C1.WPF.Toolbar: a ribbon-like toolbar. C1Toolbar is a C1TabControl
// whose ToolbarItems are C1ToolbarTabItems (C1TabItems); each tab holds a C1ToolbarPanel of C1ToolbarButtons
// and C1ToolbarGroups (buttons under a caption). C1ToolbarDropDown is a menu of MenuItems.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using C1.WPF;

namespace C1.WPF.Toolbar
{
    public enum C1ToolbarControlSize
    {
        Small,
        Medium,
        Large
    }

    /// <summary>The sizes a group gives its buttons, in order.</summary>
    public class C1ToolbarGroupSizeDefinition
    {
        public Collection<C1ToolbarControlSize> ControlSizes { get; set; } = new Collection<C1ToolbarControlSize>();
    }

    public class C1Toolbar : C1TabControl
    {
        public ItemCollection ToolbarItems
        {
            get { return Items; }
        }
    }

    /// <summary>A toolbar tab; it takes SelectedBackground while it is the selected tab.</summary>
    public class C1ToolbarTabItem : C1TabItem
    {
        public static readonly DependencyProperty SelectedBackgroundProperty =
            DependencyProperty.Register("SelectedBackground", typeof(Brush), typeof(C1ToolbarTabItem), new PropertyMetadata(null));

        public Brush SelectedBackground
        {
            get { return (Brush)GetValue(SelectedBackgroundProperty); }
            set { SetValue(SelectedBackgroundProperty, value); }
        }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            if (SelectedBackground != null)
                Background = SelectedBackground;
        }

        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);
            ClearValue(BackgroundProperty);
        }
    }

    public class C1ToolbarPanel : StackPanel
    {
        public C1ToolbarPanel()
        {
            Orientation = Orientation.Horizontal;
        }
    }

    /// <summary>Buttons side by side with the group's Header as a caption below them.</summary>
    public class C1ToolbarGroup : HeaderedItemsControl
    {
        private static readonly ControlTemplate GroupTemplate = BuildTemplate();

        private static readonly ItemsPanelTemplate RowPanel = BuildPanel();

        public C1ToolbarGroup()
        {
            Template = GroupTemplate;
            ItemsPanel = RowPanel;
            Margin = new Thickness(2, 0, 2, 0);
        }

        public Collection<C1ToolbarGroupSizeDefinition> GroupSizeDefinitions { get; set; } = new Collection<C1ToolbarGroupSizeDefinition>();

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var button = element as C1ToolbarButton;
            int index = ItemContainerGenerator.IndexFromContainer(element);
            if (button != null && GroupSizeDefinitions.Count > 0)
            {
                // Only the first size definition is used, whatever the toolbar's width. The
                // ComponentOne group moves on to its later definitions as the toolbar narrows.
                var sizes = GroupSizeDefinitions[0].ControlSizes;
                if (sizes.Count > 0)
                    button.ControlSize = sizes[System.Math.Min(System.Math.Max(index, 0), sizes.Count - 1)];
            }
        }

        private static ItemsPanelTemplate BuildPanel()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var template = new ItemsPanelTemplate(panel);
            template.Seal();
            return template;
        }

        private static ControlTemplate BuildTemplate()
        {
            var items = new FrameworkElementFactory(typeof(ItemsPresenter));
            var caption = new FrameworkElementFactory(typeof(ContentPresenter));
            caption.SetValue(ContentPresenter.ContentSourceProperty, "Header");
            caption.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            var stack = new FrameworkElementFactory(typeof(StackPanel));
            stack.AppendChild(items);
            stack.AppendChild(caption);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.PaddingProperty, new Thickness(2));
            border.AppendChild(stack);
            var template = new ControlTemplate(typeof(C1ToolbarGroup)) { VisualTree = border };
            template.Seal();
            return template;
        }

    }

    /// <summary>A button showing its image above LabelTitle (Large) or beside it (Small, Medium).</summary>
    public class C1ToolbarButton : Button
    {
        private readonly Image _image = new Image { Stretch = Stretch.Uniform };
        private readonly TextBlock _label = new TextBlock { TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap, MaxWidth = 90 };
        private readonly StackPanel _panel = new StackPanel();
        private ImageSource _small;
        private ImageSource _large;
        private C1ToolbarControlSize _size = C1ToolbarControlSize.Large;

        public C1ToolbarButton()
        {
            _panel.Children.Add(_image);
            _panel.Children.Add(_label);
            Content = _panel;
            Margin = new Thickness(1);
            Show();
        }

        public string LabelTitle
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public ImageSource SmallImageSource
        {
            get { return _small; }
            set { _small = value; Show(); }
        }

        public ImageSource LargeImageSource
        {
            get { return _large; }
            set { _large = value; Show(); }
        }

        public C1ToolbarControlSize ControlSize
        {
            get { return _size; }
            set { _size = value; Show(); }
        }

        private void Show()
        {
            bool large = _size == C1ToolbarControlSize.Large;
            _panel.Orientation = large ? Orientation.Vertical : Orientation.Horizontal;
            _image.Source = large ? (_large ?? _small) : (_small ?? _large);
            _image.Width = _image.Height = large ? 32 : 16;
            _image.Visibility = _image.Source == null ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    /// <summary>A bar of commands (its MenuItem children).</summary>
    public class C1ToolbarDropDown : Menu
    {
    }
}
