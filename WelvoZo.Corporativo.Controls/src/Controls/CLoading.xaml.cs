/*
 * Loading overlay driven by three storyboards from its resources. Inicializar queues the start and
 * running animations on the dispatcher, and Finalizar plays the closing one and stops the running
 * one. The DoWork and RunWorkerCompleted handlers let a BackgroundWorker call both, and Texto
 * holds the message text with an inheritable default.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WelvoZo.Corporativo.Controls.Controls
{
    public partial class CLoading : UserControl
    {
        #region [ Fields ]

        Storyboard inicio;
        Storyboard final;
        Storyboard carregando;

        #endregion

        #region [ DependencyProperty ]
        /// <summary>
        /// Registered under the name Texto, which the CLR property wraps; Inherits lets a value set
        /// on an ancestor reach nested controls.
        /// </summary>
        public static readonly DependencyProperty TextoMensagem =
            DependencyProperty.Register("Texto", typeof(string), typeof(CLoading), new FrameworkPropertyMetadata("Carregando...", FrameworkPropertyMetadataOptions.Inherits));

        #endregion

        #region [ Properties ]

        public string Texto
        {
            get { return (string)GetValue(TextoMensagem); }
            set { SetValue(TextoMensagem, value); }
        }

        #endregion

        #region [ Main ]

        public CLoading()
        {
            InitializeComponent();
            inicio = (Storyboard)Resources["Iniciar"];
            final = (Storyboard)Resources["Terminar"];
            carregando = (Storyboard)Resources["Carregando"];
        }

        public void Inicializar()
        {
            // BeginInvoke queues the start on the control's dispatcher thread, so it can be called
            // from a worker thread such as DoWork, where WPF objects cannot be touched directly.
            this.Dispatcher.BeginInvoke(new System.Windows.Forms.MethodInvoker(
                () =>
                {
                    inicio.Begin();
                    carregando.Begin();
                })
                , System.Windows.Threading.DispatcherPriority.Normal);
        }

        public void CLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finalizar();
        }

        public void CLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            Inicializar();
        }

        public void Finalizar()
        {
            // Runs on the caller's thread, unlike Inicializar; a BackgroundWorker normally raises
            // RunWorkerCompleted on the thread that started it.
            final.Begin();
            carregando.Stop();
        }
        #endregion
    }
}
