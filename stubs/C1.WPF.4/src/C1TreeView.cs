// Stand-in for ComponentOne's C1.WPF.C1TreeView and C1TreeViewItem: WPF's TreeView whose items
// are C1TreeViewItems, whose ItemConverter turns untemplated items into header text, and which
// raises the C1 DragOver/DragDrop events when a C1DragDropManager drag reaches it.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace C1.WPF
{
    public class C1TreeView : TreeView
    {
        public C1TreeView()
        {
            AllowDrop = true;
            base.DragOver += OnWpfDragOver;
            Drop += OnWpfDrop;
        }

        /// <summary>Converts an item to the text shown as its header when no template is given.</summary>
        public TypeConverter ItemConverter { get; set; }

        public new event DragDropEventHandler DragOver;
        public event DragDropEventHandler DragDrop;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new C1TreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is C1TreeViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var container = element as C1TreeViewItem;
            if (container != null && container != item && ItemConverter != null &&
                ItemTemplate == null && ItemTemplateSelector == null && item != null)
                container.Header = ItemConverter.ConvertTo(null, null, item, typeof(string));
        }

        private DragDropEventArgs Args(DragEventArgs e)
        {
            var payload = DragPayload.From(e.Data);
            if (payload == null)
                return null;
            object target = this;
            for (var node = e.OriginalSource as DependencyObject; node != null && node != this;
                 node = System.Windows.Media.VisualTreeHelper.GetParent(node))
            {
                if (node is TreeViewItem)
                {
                    target = node;
                    break;
                }
            }
            return new DragDropEventArgs(payload.Source, target);
        }

        private void OnWpfDragOver(object sender, DragEventArgs e)
        {
            var args = Args(e);
            if (args == null || DragOver == null)
                return;
            DragOver(this, args);
            e.Effects = DragPayload.ToWpf(DragPayload.From(e.Data).Effect);
            e.Handled = true;
        }

        private void OnWpfDrop(object sender, DragEventArgs e)
        {
            var args = Args(e);
            if (args == null || DragDrop == null)
                return;
            e.Handled = true;
            DragDrop(this, args);
        }
    }

    public class C1TreeViewItem : TreeViewItem
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new C1TreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is C1TreeViewItem;
        }
    }
}
