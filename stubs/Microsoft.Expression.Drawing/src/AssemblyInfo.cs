// Stand-in for the Blend SDK's Microsoft.Expression.Drawing (not served by any package feed):
// the XAML URI that maps to its shapes.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Microsoft.Expression.Shapes")]
