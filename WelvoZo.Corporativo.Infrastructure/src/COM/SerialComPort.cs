/*
 * Drives a serial-port scale: a caller registers weight, timeout and error callbacks through the
 * public GetPeso; a one-byte command is written to the port and a 1500 ms one-shot timer is
 * started. The DataReceived handler waits for an 8-byte frame, parses the weight, closes the port
 * and raises the callback. If no port name is known, or configuration is requested, a modal WPF
 * window built in code is shown on the UI dispatcher to choose the port and decimal count; saving
 * starts a reading, and the window closes once a positive weight arrives. All state is static and
 * shared, and each request replaces the callbacks of the previous one.
 */
namespace WelvoZo.Corporativo.Infrastructure.COM
{
    using System;
    using System.IO.Ports;

    public static class SerialComPort
    {
        /// <summary>
        /// Port name picked in the configuration window; while it is null or empty, opening the
        /// port shows the window instead.
        /// </summary>
        private static string _comName;

        /// <summary>
        /// One-shot timeout timer, created again for every request in which the port is open.
        /// </summary>
        private static System.Timers.Timer timer;

        /// <summary>
        /// Kept in a field so FecharConfiguracao can close it later from a dispatcher callback.
        /// </summary>
        private static System.Windows.Window winConfiguracao;

        /// <summary>
        /// Caller callbacks; the sender argument carries the payload (the weight, the exception or
        /// a message text), and the event args are null or empty.
        /// </summary>
        private static event EventHandler PesoRecebido;
        private static event EventHandler TempoExcedido;
        private static event EventHandler ErroOcorrido;

        #region Variaveis
        private static SerialPort _portaSerial = new SerialPort();
        /// <summary>
        /// Last parsed weight; set to 0 at the start of each request.
        /// </summary>
        public static decimal Peso = 0;
        /// <summary>
        /// Number of implied decimal places in the scale frame; the window offers 2 or 3.
        /// </summary>
        public static int QtdeCasas = 3;
        /// <summary>
        /// Set when a full frame arrives; the timer reads it to decide whether to report a timeout.
        /// </summary>
        private static bool DadoRecebido = false;
        /// <summary>
        /// True only while the configuration window is shown, which is what makes
        /// FecharConfiguracao show the weight and close it.
        /// </summary>
        private static bool ConfiguracaoAberta = false;
        #endregion        

        /// <summary>
        /// Verifica se a porta COM está aberta  
        /// </summary>
        private static bool IsOpen
        {
            get
            {
                return _portaSerial != null && _portaSerial.IsOpen;
            }
        }

        /// <summary>
        /// Verifica se foi selecionada a porta de comunicação com a balança
        /// </summary>
        public static bool IsConfigured
        {
            get
            {
                return !string.IsNullOrEmpty(_comName);
            }
        }

        /// <summary>
        /// Abre a porta de comunicação com a balança
        /// </summary>
        public static void AbrirPorta(bool abrirConfiguracao)
        {
            // Closed first because ConfigurarPorta replaces _portaSerial with a new instance, so
            // the one being replaced does not keep holding the port.
            if (IsOpen) _portaSerial.Close();

            // False means the configuration window was scheduled instead, so nothing is opened in
            // this call.
            if (ConfigurarPorta(abrirConfiguracao))
                try
                {
                    _portaSerial.Open();
                }
                catch (Exception ex)
                {
                    // The exception itself is passed as the sender.
                    if (ErroOcorrido != null)
                        ErroOcorrido(ex, new EventArgs());
                }
        }

        /// <summary>
        /// Abre a janela de configuração da porta COM
        /// </summary>
        public static void ConfigurarPorta()
        {
            ConfigurarPorta(true);
        }

        /// <summary>
        /// Realiza a definição e configuração da porta COM selecionada
        /// </summary>
        private static bool ConfigurarPorta(bool abrirConfiguracao)
        {
            // For example, AbrirPorta(false) with a port already chosen skips this block, while
            // the first call before any choice or ConfigurarPorta() always enters it.
            if (abrirConfiguracao || string.IsNullOrEmpty(_comName))
            {
                // BeginInvoke only queues the work on the UI thread, so false is returned before
                // the window appears; the callbacks are cleared so readings started from the
                // window notify no earlier caller.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                        {
                            PesoRecebido = null;
                            TempoExcedido = null;
                            ErroOcorrido = null;
                            AbrirJanelaConfiguracao();
                        }));
                return false;
            }

            // A fresh instance is built on every open, with 4800 baud, 8 data bits, no parity, one
            // stop bit, no handshake, and DTR and RTS on, and the frame handler is attached to it.
            _portaSerial = new SerialPort();

            _portaSerial.DataReceived += PortaSerial_DataReceived;
            _portaSerial.Handshake = Handshake.None;
            _portaSerial.BaudRate = 4800;
            _portaSerial.RtsEnable = true;
            _portaSerial.DataBits = 8;
            _portaSerial.PortName = _comName;
            _portaSerial.Parity = Parity.None;
            _portaSerial.StopBits = StopBits.One;
            _portaSerial.DtrEnable = true;
            _portaSerial.RtsEnable = true;
            
            return true;
        }        

        /// <summary>
        /// Abre a janela de configuração da porta COM
        /// </summary>
        private static void AbrirJanelaConfiguracao()
        {
            ConfiguracaoAberta = true;

            winConfiguracao = new System.Windows.Window();

            winConfiguracao.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            winConfiguracao.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            winConfiguracao.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            winConfiguracao.Width = 300;
            winConfiguracao.Height = 200;
            winConfiguracao.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            winConfiguracao.Closed += new EventHandler(winConfiguracao_Closed);

            winConfiguracao.Title = "Escolha a porta COM a ser utilizada";

            System.Windows.Controls.StackPanel stackPanelConfiguracao = new System.Windows.Controls.StackPanel();
            stackPanelConfiguracao.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            stackPanelConfiguracao.VerticalAlignment = System.Windows.VerticalAlignment.Center;

            System.Windows.Controls.Label lblTitulo = new System.Windows.Controls.Label();
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Content = "Portas COM instaladas:";
            lblTitulo.FontSize = 15;
            stackPanelConfiguracao.Children.Add(lblTitulo);

            //Recupera as configurações das portas COM
            string[] listaPortas = System.IO.Ports.SerialPort.GetPortNames();
            // Used only to give each radio button a distinct name.
            int cont = 0;

            foreach (string com in listaPortas)
            {
                System.Windows.Controls.RadioButton rb = new System.Windows.Controls.RadioButton();
                rb.Name = "n" + cont.ToString();
                rb.Content = com;
                rb.GroupName = "Printer";

                // Pre-selects the current port, compared case-insensitively through ToUpper.
                if (_comName != null)
                    if (com.ToUpper().Equals(_comName.ToUpper()))
                        rb.IsChecked = true;

                stackPanelConfiguracao.Children.Add(rb);
                cont++;
            }

            System.Windows.Controls.Label lblDecimal = new System.Windows.Controls.Label()
            {
                Content = "Casas decimais:",
                FontSize = 14,
                Margin = new System.Windows.Thickness(0, 15, 0, 0)
            };
            stackPanelConfiguracao.Children.Add(lblDecimal);

            System.Windows.Controls.ComboBox cmbCasas = new System.Windows.Controls.ComboBox();
            cmbCasas.Items.Add("2");
            cmbCasas.Items.Add("3");
            // Maps 2 decimals to index 0 and 3 to index 1, matching the two items added above.
            cmbCasas.SelectedIndex = QtdeCasas - 2;
            cmbCasas.Margin = new System.Windows.Thickness(100, -20, 0, 0);
            cmbCasas.Width = 50;
            stackPanelConfiguracao.Children.Add(cmbCasas);
            
            System.Windows.Controls.Button btn = new System.Windows.Controls.Button();
            btn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            btn.Name = "btnOK";
            btn.Content = "Salvar";
            btn.Margin = new System.Windows.Thickness(0, 20, 0, 0);
            btn.Click += new System.Windows.RoutedEventHandler(btn_Click);
            stackPanelConfiguracao.Children.Add(btn);

            winConfiguracao.Content = stackPanelConfiguracao;

            // ShowDialog blocks inside the dispatcher callback until the window is closed.
            winConfiguracao.ShowDialog();
        }

        /// <summary>
        /// Evento disparado quando a janela de configuração é fechada
        /// </summary>
        private static void winConfiguracao_Closed(object sender, EventArgs e)
        {
            ConfiguracaoAberta = false;
        }

        /// <summary>
        /// Metodo disparado após confirmar a configuração da porta perecebida
        /// </summary>
        private static void btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button's parent is the stack panel that also holds the radio buttons and the
            // combo box, so their values are read by walking its children.
            var stackPanelConfiguracao = (System.Windows.Controls.StackPanel)((System.Windows.Controls.Button)sender).Parent;
            // Cleared first so that, with no radio checked, the message below is shown and the
            // window stays open.
            _comName = null;

            foreach (object item in stackPanelConfiguracao.Children)
            {
                if (item.GetType() == typeof(System.Windows.Controls.RadioButton))
                {
                    var rb = (System.Windows.Controls.RadioButton)item;

                    if (rb.IsChecked != null && rb.IsChecked.Value)
                        _comName = rb.Content.ToString();
                }
                else
                {
                    if (item.GetType() == typeof(System.Windows.Controls.ComboBox))
                    {                        
                        // SelectedValue is the string item "2" or "3", which Convert turns into
                        // the decimal count.
                        QtdeCasas = System.Convert.ToInt16(((System.Windows.Controls.ComboBox)item).SelectedValue);
                    }
                }
            }

            if (string.IsNullOrEmpty(_comName))
            {
                System.Windows.MessageBox.Show("Por favor informe a porta!");
                return;
            }

            // Starts a reading with the new settings, keeping the callbacks cleared when the
            // window opened; the window stays open for retries until a positive weight closes it.
            GetPeso();
        }

        /// <summary>
        /// Fecha a configuração caso já tenha sido fornecido o peso da balança
        /// </summary>
        private static void FecharConfiguracao()
        {
            // Runs its body only for readings made while the configuration window is shown.
            if (ConfiguracaoAberta)
            {
                System.Windows.MessageBox.Show(
                    string.Format("Peso recuperado: {0} kg", Peso), 
                    "Balança", 
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Asterisk);

                // Only a positive weight closes the window, queued on the UI dispatcher.
                if (Peso > 0)                
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            winConfiguracao.Close();
                        }));                
            }
        }

        /// <summary>
        /// Méodo invocado pelo chamador para solicitação do delegate ou eventos que serão invocados nos resultados da pesagem 
        /// </summary>
        public static void GetPeso(EventHandler pesoRecebido, EventHandler tempoExcedido, EventHandler erroOcorrido)
        {
            // Callbacks are replaced rather than added, so only the latest caller is notified.
            PesoRecebido = null;
            TempoExcedido = null;
            ErroOcorrido = null;

            if (pesoRecebido != null) PesoRecebido += pesoRecebido.Invoke;
            if (tempoExcedido != null) TempoExcedido += tempoExcedido.Invoke;
            if (erroOcorrido != null) ErroOcorrido += erroOcorrido.Invoke;

            GetPeso();
        }

        /// <summary>
        /// Realiza a consulta e configuração para consulta ao peso da balança 
        /// </summary>
        private static void GetPeso()
        {
            // Reset before sending so neither the old weight nor the old flag can count toward
            // this request.
            DadoRecebido = false;
            Peso = 0;
            byte[] bytes = { 5 };

            // EnviaComando reopens the port, or schedules the configuration window when no port is
            // set, in which case IsOpen stays false and no timer starts.
            EnviaComando(bytes);

            if (IsOpen)
            {
                // AutoReset false makes Elapsed fire once, 1500 ms after the command.
                timer = new System.Timers.Timer();
                timer.AutoReset = false;
                timer.Interval = 1500;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
                timer.Start();
            }
        }

        /// <summary>
        /// Evento disparado caso tenha ocorrido timeout na recuperação do peso da balança
        /// </summary>
        private static void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // If a full frame arrived earlier, nothing is raised; otherwise sender and args are
            // both null.
            if (!DadoRecebido && TempoExcedido != null)
                TempoExcedido(null, null);
        }

        /// <summary>
        /// Evento disparado ao receber a resposta do peso consultado na balança
        /// </summary>
        private static void PortaSerial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Waits for the next event until the whole 8-byte frame is buffered.
            if (_portaSerial.BytesToRead < 8) return;

            // Set before reading, so a later timer tick reports no timeout even if the read or the
            // parse below fails.
            DadoRecebido = true;

            byte[] responseBytes = new byte[8];

            try
            {
                // The whole frame is buffered at this point, so Read fills all 8 bytes.
                _portaSerial.Read(responseBytes, 0, 8);
            }
            catch (Exception)
            {
                if (ErroOcorrido != null)
                    ErroOcorrido("Erro ao recuperar o peso!", null);                
            }

            try
            {
                // Divisor is 10 raised to QtdeCasas: 3 gives 1000 and 2 gives 100.
                int divisor = 1;
                for (int i = 0; i < QtdeCasas; i++)
                    divisor *= 10;

                // Only characters 1 to 5 of the frame are used; if they read "01234", the weight
                // is 1234 / 1000 = 1.234 with 3 decimals, or 12.34 with 2. Text that is not
                // numeric throws and reaches the catch below.
                Peso = Convert.ToDecimal(System.Text.Encoding.ASCII.GetString(responseBytes).Substring(1, 5)) / divisor;
                // The port is closed after every frame and reopened by the next request.
                if (IsOpen) _portaSerial.Close();

                // A zero weight raises no callback, and since DadoRecebido is already true, no
                // timeout either.
                if (Peso > 0)
                {
                    FecharConfiguracao();
                    if (PesoRecebido != null) PesoRecebido(Peso, null);
                }
            }
            catch
            {
                // The message text is passed as the sender.
                if (ErroOcorrido != null)
                    ErroOcorrido("Peso recebido em formato incorreto!", null);
            }
        }

        /// <summary>
        /// Envia um comando para a porta de comunicação da balança
        /// </summary>
        private static void EnviaComando(byte[] bytes)
        {
            // The port is reopened as a new instance before each command.
            AbrirPorta(false);

            try
            {
                // Skipped when the port is not open, either because configuration is pending or
                // because Open failed.
                if (IsOpen)
                    _portaSerial.Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
                if (ErroOcorrido != null)
                    ErroOcorrido("Erro na comunicação com a balança!", null);                
            }
        }
    }
}
