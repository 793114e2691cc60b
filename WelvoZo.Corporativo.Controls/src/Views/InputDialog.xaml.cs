using System;
using System.Windows;
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Controls.Views
{
    /// <summary>
    /// Interaction logic for InputDialog.xaml
    /// </summary>
    public partial class InputDialog : Window
    {
        public string Resposta { get { return txtResposta.Text; } }
        public bool IsCancel { get; private set; }

        public InputDialog(string pergunta, string title = "")
        {
            InitializeComponent();

            txtResposta.Text = null;
            lblPergunta.Content = pergunta;
            this.Title = title;
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult also closes the window, which then raises Closed.
            this.DialogResult = true;
            IsCancel = false;
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // The answer box gets focus only after rendering, so the user can type at once.
            txtResposta.SelectAll();
            txtResposta.Focus();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Closed is raised on every close; only a close that did not come from Ok is a cancel.
            IsCancel = DialogResult != true;
        }
    }
}
