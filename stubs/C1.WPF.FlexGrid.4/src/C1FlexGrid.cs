// Stand-in for ComponentOne's C1.WPF.FlexGrid: C1FlexGrid is WPF's DataGrid, and its Column shows
// either its CellTemplate or, without one, the text of its Binding.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace C1.WPF.FlexGrid
{
    public class C1FlexGrid : DataGrid
    {
    }

    public class Column : DataGridTemplateColumn
    {
        private BindingBase _binding;

        /// <summary>Value shown by a column without a CellTemplate; its path is also the sort path.</summary>
        public BindingBase Binding
        {
            get { return _binding; }
            set
            {
                _binding = value;
                var binding = value as Binding;
                if (binding != null && binding.Path != null && SortMemberPath == null)
                    SortMemberPath = binding.Path.Path;
            }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null || CellTemplateSelector != null || Binding == null)
                return base.GenerateElement(cell, dataItem);
            var text = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(2, 0, 2, 0) };
            text.SetBinding(TextBlock.TextProperty, Binding);
            return text;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (CellEditingTemplate != null || CellEditingTemplateSelector != null || Binding == null)
                return base.GenerateEditingElement(cell, dataItem);
            var box = new TextBox();
            box.SetBinding(TextBox.TextProperty, Binding);
            return box;
        }
    }
}
