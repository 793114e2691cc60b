using WelvoZo.Printers.Zebra.Commands.ZPLCommands;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace WelvoZo.Printers.Zebra
{
    /// <summary>
    /// Collects the label's commands and sends the assembled text to one printer over TCP. The
    /// command list always starts with the StartFormat added by the constructor, and again after
    /// each Run that completes.
    /// </summary>
    public class ZPLPrinter
    {
        #region [ Properties ]
        public StringBuilder ZPLCommand
        {
            get;
            private set;
        }

        public String IpAddress
        {
            get;
            private set;
        }

        public Int32 Port
        {
            get;
            private set;
        }

        public List<ICommand> Commands { get; set; }

        public Boolean IsPrinterActive
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        /// <summary>
        /// IsPrinterActive starts true, so Run prints unless a caller turns it off.
        /// </summary>
        public ZPLPrinter(String ipAddress, Int32 port)
        {
            IpAddress = ipAddress;
            Port = port;
            IsPrinterActive = true;

            // Objeto Principal para receber todas as configuraçãoes da Label
            ZPLCommand = new StringBuilder();

            //Lista para armazenar os comandos da Label
            Commands = new List<ICommand>();

            //Adiciona na Lista o comando de incio da Label ZPL
            Commands.Add(new StartFormat());

        }
        #endregion
        
        #region [ Methods ]
        /// <summary>
        /// Adds the end-of-format command, validates the address, then runs each command in list
        /// order and joins their text. The order of Commands is the order on the label. When
        /// IsPrinterActive is false, the text is only kept in ZPLCommand. ZPLCommand holds this
        /// label alone, and Commands starts over for the next one.
        /// </summary>
        public void Run()
        {
            //Comando de fim da impressão de uma Label ZPL
            Commands.Add(new EndFormat());

            //Validações antes de iniciar o processo para montar a Label.
            Validate();

            //Processa/Montar toda a Label.
            ZPLCommand.Clear();
            foreach (ICommand c in Commands)
            {
                // Run builds a command's text, so it has to come before ZPLCommand is read.
                c.Run();
                ZPLCommand.Append(c.ZPLCommand);
            }

            if (IsPrinterActive)
            {
                Print();
            }

            Commands = new List<ICommand> { new StartFormat() };
        }

        /// <summary>
        /// Opens a new TCP connection on every call and writes the whole label as one string.
        /// </summary>
        private void Print()
        {
            StreamWriter sw = null;

            TcpClient MyTcpClient = null;

            try
            {
                MyTcpClient = new TcpClient();

                MyTcpClient.Connect(IpAddress, Port);
                sw = new StreamWriter(MyTcpClient.GetStream());
                sw.Write(ZPLCommand.ToString());
            }
            catch (SocketException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Flush comes before Close so the buffered label text reaches the socket before it
                // closes.
                try
                {
                    if (sw != null)
                    {
                        try
                        {
                            sw.Flush();
                        }
                        finally
                        {
                            sw.Close();
                        }
                    }
                }
                finally
                {
                    if (MyTcpClient != null)
                    {
                        MyTcpClient.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Needs a non-empty address and a non-zero port.
        /// </summary>
        private void Validate()
        {
            if (String.IsNullOrEmpty(IpAddress) || Port == 0)
            {
                throw new ArgumentNullException("IpAddress");
            }
        }
        #endregion
    }
}
