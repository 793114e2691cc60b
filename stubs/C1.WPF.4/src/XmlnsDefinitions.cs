// Stand-in for ComponentOne's C1.WPF.4: maps the ComponentOne XAML namespace URI to C1.WPF.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF")]
[assembly: XmlnsPrefix("http://schemas.componentone.com/winfx/2006/xaml", "c1")]
