/*
 * Code-behind for the RFID conveyor screen: it checks the reader address and the read-power input,
 * converts the slider's read power into the integer the view model sends to the reader, and
 * forwards connect and disconnect clicks to the shared view model's commands. The first view
 * created also hooks the main window's Closing event so the reader is disconnected when the
 * application closes.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.VO;
using ThingMagic;
using Microsoft.Practices.Prism.Commands;
using SerialTransportTCP = ThingMagic.SerialTransportTCP;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.EsteiraRFID
{
    /// <summary>
    /// Interaction logic for EsteiraRFIDView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EsteiraRFIDView : CLViewBase<EsteiraRFIDViewModel>
    {
        public EsteiraRFIDView()
            : base()
        {
            InitializeComponent();
            // Clears the address kept on the shared view model, so each newly opened view starts
            // with an empty IP field.
            this.ViewModel.IPAntena = string.Empty;
            // Closing the main window stops reading and destroys the reader, so the reader
            // connection does not outlive the application. The view model is shared, so one
            // handler holding it, not this view, serves every view of the session.
            if (!_fechamentoInscrito)
            {
                _fechamentoInscrito = true;
                var viewModel = this.ViewModel;
                Application.Current.MainWindow.Closing += (s, args) => viewModel.DesconectarAntenaCmd.Execute(null);
            }
        }

        /// <summary>
        /// Static, so the Closing handler is attached once per process however many views are
        /// created; later views skip the subscription.
        /// </summary>
        private static bool _fechamentoInscrito;

        private void btnConectar_Click(object sender, RoutedEventArgs e)
        {
            // Power is stored as the slider value times 100, so a slider at 25.5 gives 2550; it is
            // stored before the address check, so it changes even when the connection is refused.
            this.ViewModel.ValorReadPower = Convert.ToInt32(100 * sldrReadPwr.Value);

            // Only an empty or whitespace-only address stops here; any other text goes on to the
            // connect command.
            if (String.IsNullOrWhiteSpace(txtIPAntena.Text))
            {
                MessageBox.Show("IP inválido","Esteira RFID", MessageBoxButton.OK);
                return;
            }

            ViewModel.ConectarAntenaCmd.Execute(null);           
        }


        private void btnDesconectar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.DesconectarAntenaCmd.Execute(null);
        }

        private void txtIPAntena_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void txtIPAntena_KeyUp(object sender, KeyEventArgs e)
        {
            // Removes every space in the box, pasted ones included, but only when a Space key is
            // released.
            if (e.Key == Key.Space)
                txtIPAntena.Text = txtIPAntena.Text.Replace(" ","");
        }

        private void txtbxValuedBm_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // leave value user has typed in if it is within the valid range,
            // otherwise (out of range, empty or invalid) set it to the maximum
            try
            {
                if (txtbxValuedBm.Text != "")
                {
                    // The text is parsed with the current culture; text such as a lone "-" throws,
                    // and the catch below sets the maximum.
                    if ((Convert.ToDouble(txtbxValuedBm.Text) < sldrReadPwr.Minimum) || (Convert.ToDouble(txtbxValuedBm.Text) > sldrReadPwr.Maximum))
                    {
                       MessageBox.Show("Please enter read power within " + sldrReadPwr.Minimum.ToString() + " and " + sldrReadPwr.Maximum.ToString() + " dBm", "Universal Reader Assistant Message", MessageBoxButton.OK, MessageBoxImage.Hand);
                       txtbxValuedBm.Text = sldrReadPwr.Maximum.ToString();
                    }
                }
                else
                {
                    MessageBox.Show("Readpower (dBm) can't be empty", "Universal Reader Assistant Message", MessageBoxButton.OK, MessageBoxImage.Hand);
                    txtbxValuedBm.Text = sldrReadPwr.Maximum.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Universal Reader Assistant Message", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtbxValuedBm.Text = sldrReadPwr.Maximum.ToString();
            }
        }

        private void txtbxValuedBm_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // ignore non-numeric text
            e.Handled = !DoubleCharChecker(e.Text);
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Returns true as soon as any character is a minus sign, a dot or a Unicode number
        /// character, so "a1" passes while "ab" and an empty string return false; it does not check
        /// that the text forms a number.
        /// </summary>
        public static bool DoubleCharChecker(string str)
        {
            foreach (char c in str)
            {
                if (c == '-')
                { return true; }
                if (c == '.')
                { return true; }
                if (char.IsNumber(c))
                { return true; }

            }
            return false;
        }


        private void sldrReadPwr_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Maps the slider to the stored power: values from 8 to 30 give the value times 100
            // (12.5 gives 1250), values below 8 give 800, and values above 30 give 3000.
            this.ViewModel.ValorReadPower = sldrReadPwr.Value >= 8 && sldrReadPwr.Value <= 30 ? ViewModel.ValorReadPower = Convert.ToInt32(100 * sldrReadPwr.Value) : sldrReadPwr.Value < 8 ? 800 : ViewModel.ValorReadPower = 3000;
        }
    }
}
