/*
 * Code-behind for a balloon view whose text lives only in the lblBallon label: the Frase property
 * reads and writes that label's content, and the constructor attaches an empty Loaded handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Controls.Controls
{
    public partial class BallonView
    {
        #region [ Constructor ]

        public BallonView()
        {
            InitializeComponent();

            Loaded += BallonView_Loaded;
        }

        #endregion

        #region [ Events ]

        void BallonView_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion

        #region [ Properties ]

        public string Frase
        {
            get
            {
                // Null content reads back as an empty string rather than null.
                if (lblBallon.Content == null) return string.Empty;
                return lblBallon.Content.ToString();
            }
            set
            {
                lblBallon.Content = value;
            }
        }

        #endregion
    }
}
