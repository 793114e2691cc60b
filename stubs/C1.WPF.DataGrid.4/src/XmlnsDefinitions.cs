// Stand-in for ComponentOne's C1.WPF.DataGrid.4: maps the ComponentOne XAML namespace URI to
// C1.WPF.DataGrid.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.DataGrid")]
