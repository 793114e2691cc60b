// Stand-in for ComponentOne's C1.WPF.OrgChart.C1OrgChart: draws the item in Header as the root of
// a tree, with each item's children (found through ChildItemsPath or ChildrenBinding) in a row
// below it, joined by lines. Each node shows ItemTemplate / ItemTemplateSelector; IsCollapsed
// shows the root alone.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace C1.WPF.OrgChart
{
    /// <summary>
    /// Rebuild replaces the whole node tree in PART_Host whenever the template is applied or
    /// Header, IsCollapsed, ChildItemsPath, ItemTemplate or ItemTemplateSelector changes.
    /// ChildrenBinding is a plain property, so setting it rebuilds nothing until one of those
    /// changes. Child lists are read once per rebuild and are not watched for changes. Children are
    /// found by binding a throwaway element's Tag to the item. IsCollapsed hides only the root's
    /// children: every node below the root is drawn with all of its descendants.
    /// </summary>
    public class C1OrgChart : HeaderedItemsControl
    {
        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(C1OrgChart), new PropertyMetadata(false, (d, e) => ((C1OrgChart)d).Rebuild()));

        public static readonly DependencyProperty ChildItemsPathProperty =
            DependencyProperty.Register("ChildItemsPath", typeof(string), typeof(C1OrgChart), new PropertyMetadata(null, (d, e) => ((C1OrgChart)d).Rebuild()));

        private static readonly ControlTemplate ChartTemplate = BuildTemplate();
        private ContentPresenter _host;

        public C1OrgChart()
        {
            Template = ChartTemplate;
        }

        /// <summary>When true only the root node is shown.</summary>
        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        /// <summary>Name of the property that holds an item's children.</summary>
        public string ChildItemsPath
        {
            get { return (string)GetValue(ChildItemsPathProperty); }
            set { SetValue(ChildItemsPathProperty, value); }
        }

        /// <summary>Binding, relative to an item, that gives the item's children.</summary>
        public BindingBase ChildrenBinding { get; set; }

        protected override void OnHeaderChanged(object oldHeader, object newHeader)
        {
            base.OnHeaderChanged(oldHeader, newHeader);
            Rebuild();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ItemTemplateProperty || e.Property == ItemTemplateSelectorProperty)
                Rebuild();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _host = GetTemplateChild("PART_Host") as ContentPresenter;
            Rebuild();
        }

        private void Rebuild()
        {
            if (_host != null)
                _host.Content = Header == null ? null : Node(Header, !IsCollapsed);
        }

        private static ControlTemplate BuildTemplate()
        {
            var host = new FrameworkElementFactory(typeof(ContentPresenter), "PART_Host");
            var template = new ControlTemplate(typeof(C1OrgChart)) { VisualTree = host };
            template.Seal();
            return template;
        }

        private FrameworkElement Node(object item, bool withChildren)
        {
            var panel = new StackPanel { HorizontalAlignment = HorizontalAlignment.Center };
            var box = new Border
            {
                BorderBrush = Brushes.SteelBlue,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(4),
                Margin = new Thickness(6, 0, 6, 0),
                HorizontalAlignment = HorizontalAlignment.Center,
                Child = new ContentPresenter
                {
                    Content = item,
                    ContentTemplate = ItemTemplate,
                    ContentTemplateSelector = ItemTemplateSelector
                }
            };
            panel.Children.Add(box);

            var children = withChildren ? Children(item) : null;
            if (children == null)
                return panel;
            var row = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            foreach (var child in children)
            {
                var branch = new StackPanel();
                branch.Children.Add(new Line { Y2 = 12, Stroke = Brushes.SteelBlue, HorizontalAlignment = HorizontalAlignment.Center });
                branch.Children.Add(Node(child, true));
                row.Children.Add(branch);
            }
            if (row.Children.Count > 0)
            {
                panel.Children.Add(new Line { Y2 = 12, Stroke = Brushes.SteelBlue, HorizontalAlignment = HorizontalAlignment.Center });
                panel.Children.Add(new Border { BorderBrush = Brushes.SteelBlue, BorderThickness = new Thickness(0, 1, 0, 0), Child = row });
            }
            return panel;
        }

        private IEnumerable Children(object item)
        {
            BindingBase binding = ChildrenBinding;
            if (binding == null && !string.IsNullOrEmpty(ChildItemsPath))
                binding = new Binding(ChildItemsPath);
            if (binding == null || item == null)
                return null;
            var probe = new FrameworkElement { DataContext = item };
            BindingOperations.SetBinding(probe, FrameworkElement.TagProperty, binding);
            var children = probe.Tag as IEnumerable;
            BindingOperations.ClearBinding(probe, FrameworkElement.TagProperty);
            return children;
        }
    }
}
