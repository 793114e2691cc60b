/*
 * The shell's "Sobre" dialog: product, version and copyright of the program, read from its own
 * assembly.
 */
namespace WelvoZo.Corporativo.WPF
{
    using System.Reflection;
    using System.Windows;

    public partial class AboutBox : Window
    {
        public AboutBox()
        {
            InitializeComponent();
            // GetExecutingAssembly is the assembly holding this code, the program's own.
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute produto = assembly.GetCustomAttribute<AssemblyProductAttribute>();
            AssemblyCopyrightAttribute copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
            txtProduto.Text = produto != null ? produto.Product : assembly.GetName().Name;
            txtVersao.Text = "Versão " + assembly.GetName().Version;
            txtCopyright.Text = copyright != null ? copyright.Copyright : string.Empty;
            // Owning the shell's main window keeps the box above it.
            Owner = Application.Current.MainWindow;
        }
    }
}
