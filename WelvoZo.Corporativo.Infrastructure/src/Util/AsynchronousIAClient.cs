/*
 * Sends short text messages to a server over TCP. A call connects, waits until the connect
 * callback signals, then sends a file list or a wake-up token in chunks of up to 2048 characters,
 * waiting for each send to finish before the next. The connection flag, target address, port and
 * the connect and send events are static, so every instance shares them and one call's state is
 * visible to another. A receive path reads a name-and-length header, then appends incoming blocks
 * to a file and counts progress blocks from the header length. The connect, progress and
 * completion handlers run only when they are set.
 */
namespace WelvoZo.Corporativo.Infrastructure.Util
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    public class AsynchronousIAClient
    {
        #region Constantes

        /// <summary>
        /// Largest block asked for per BeginReceive and the divisor for the progress count; the
        /// receive state buffer must hold at least this many bytes or BeginReceive throws.
        /// </summary>
        private const int TAMANHO_BUFFER = 5242880;
        /// <summary>
        /// Maximum characters per BeginSend; a 5000-character message goes out as 2048, 2048 and
        /// 904.
        /// </summary>
        private const int TAMANHO_PACOTE = 2048;

        #endregion

        #region Sinalizadores de Controle

        /// <summary>
        /// Manual-reset, so the send loops reset it before every chunk; SendCallback sets it when
        /// that chunk finishes or fails.
        /// </summary>
        private static readonly ManualResetEvent sendDone = new ManualResetEvent(false);

        /// <summary>
        /// Held for a whole SendFileList or SendWakeUp call so calls sharing the static state run one at a time.
        /// </summary>
        private static readonly object sendLock = new object();

        #endregion

        #region Variaveis locais

        /// <summary>
        /// Path of the file being received; ReceiveFileInfo sets it to fileSaveDirectory plus "/"
        /// plus the received name.
        /// </summary>
        private static string fileSavePath = "C:/";
        private static readonly string fileSaveDirectory = "C:/";
        private static string fileName;
        /// <summary>
        /// Byte length of the incoming file, read from the 8-byte header field.
        /// </summary>
        private static long fileLen;

        #endregion

        #region Event Handler

        private delegate void CompleteSendHandler();
        private delegate void ConnectDoneHandler();
        private delegate void ProgressChangeHandler();
        private delegate void SetProgressLengthHandler(int len);

        private CompleteSendHandler onCompleteSendHandler;
        private ProgressChangeHandler onProgressChangeHandler;
        private ConnectDoneHandler onConnectDoneHandler;
        private SetProgressLengthHandler onSetProgressLengthHandler;

        #endregion

        #region Propriedades

        /// <summary>
        /// Static, so each SendFileList or SendWakeUp call overwrites it for all instances.
        /// </summary>
        public static IPAddress IpAddress { get; set; }

        public static int Port { get; set; }

        public static List<string> FileList { get; set; }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Sends "&lt;FL&gt;|documentId|file1|...|&lt;@&gt;" to ipAddress:port and then closes the
        /// socket. It blocks on connectDone until ConnectCallback reports, then sends through Send.
        /// If the connection failed, the calling thread is aborted, so the caller gets a
        /// ThreadAbortException rather than a return. Text that is not a valid address makes
        /// IPAddress.Parse throw before any socket is created.
        /// </summary>
        public void SendFileList(string ipAddress, int port, string documentId, List<string> fileList)
        {
            Enviar(ipAddress, port, clientSocket => Send(clientSocket, documentId, fileList));
        }

        /// <summary>
        /// Uses the same connect, send and close sequence as SendFileList, but sends the fixed
        /// token built by SendWakeUpToken. A failed connect aborts the calling thread.
        /// </summary>
        public void SendWakeUp(string ipAddress, int port)
        {
            Enviar(ipAddress, port, SendWakeUpToken);
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// The connect, send and close sequence that SendFileList and SendWakeUp share; enviar writes
        /// to the connected socket.
        /// </summary>
        private void Enviar(string ipAddress, int port, Action<Socket> enviar)
        {
            lock (sendLock)
            {
                IpAddress = IPAddress.Parse(ipAddress);
                Port = port;
                // Cleared before connecting so that a true value left by an earlier call cannot make a
                // failed connect look successful.
                connected = false;

                if (IpAddress == null)
                    return;

                // Instancia uma rota remota
                IPEndPoint remoteEp = new IPEndPoint(IpAddress, Port);

                // Instancia um cliente de comunicação
                Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Conecta-se com o servidor
                clientSocket.BeginConnect(remoteEp, new AsyncCallback(ConnectCallback), clientSocket);
                // connectDone is an AutoResetEvent: this wait consumes the signal from ConnectCallback
                // and leaves the event unsignaled for the next call.
                connectDone.WaitOne();

                if (connected)
                {
                    // Envia a lista de arquivos ou o sinal de despertar
                    enviar(clientSocket);

                    // Finaliza a conexão 
                    try
                    {
                        clientSocket.Shutdown(SocketShutdown.Both);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    clientSocket.Close();
                }
                else
                {
                    clientSocket.Close();
                    Thread.CurrentThread.Abort();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread when BeginConnect completes. EndConnect throws when the connection
        /// is refused or times out, and that path signals connectDone with connected still false.
        /// On success the connect handler runs first, then the flag is set and the event signaled,
        /// so the waiting caller resumes only after the handler returns.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            Socket clientSocket = (Socket)ar.AsyncState;

            try
            {
                clientSocket.EndConnect(ar);
            }
            catch
            {
                connectDone.Set();

                return;
            }

            if (onConnectDoneHandler != null)
                onConnectDoneHandler();

            connected = true;
            connectDone.Set();
        }

        /// <summary>
        /// Reads the header that comes before the file data: a 4-byte Int32 name length, the name
        /// in ASCII, then an 8-byte Int64 file length. BitConverter decodes these in the machine's
        /// byte order. A length of 8, for example, reads 8 name bytes such as "scan.tif". A failed
        /// read aborts the thread only when the socket is no longer connected.
        /// </summary>
        private static void ReceiveFileInfo(Socket clientSocket)
        {
            Byte[] bytes = new Byte[4];

            try
            {
                if (ReceiveAll(clientSocket, bytes) < bytes.Length)
                    HandleDisconnectException();
            }
            catch
            {
                if (!clientSocket.Connected)
                    HandleDisconnectException();
            }

            int fileNameLen = BitConverter.ToInt32(bytes, 0);

            Byte[] fileNameByte = new Byte[fileNameLen];

            try
            {
                if (ReceiveAll(clientSocket, fileNameByte) < fileNameByte.Length)
                    HandleDisconnectException();
            }
            catch
            {
                if (!clientSocket.Connected)
                    HandleDisconnectException();
            }

            fileName = Path.GetFileName(Encoding.ASCII.GetString(fileNameByte, 0, fileNameLen));
            fileSavePath = fileSaveDirectory + "/" + fileName;
            if (File.Exists(fileSavePath))
                File.Delete(fileSavePath);
            Byte[] fileLenBuffer = new Byte[8];
            if (ReceiveAll(clientSocket, fileLenBuffer) < fileLenBuffer.Length)
                HandleDisconnectException();
            fileLen = BitConverter.ToInt64(fileLenBuffer, 0);
        }

        private static int ReceiveAll(Socket clientSocket, byte[] buffer)
        {
            int total = 0;
            while (total < buffer.Length)
            {
                int read = clientSocket.Receive(buffer, total, buffer.Length - total, SocketFlags.None);
                if (read == 0)
                    break;
                total += read;
            }
            return total;
        }

        /// <summary>
        /// Reads the header, reports the expected number of blocks, then starts the chain of
        /// asynchronous reads that ReceiveCallback keeps going until the peer closes.
        /// </summary>
        private void Receive(Socket clientSocket)
        {
            // Create the state object.
            StateObject state = new StateObject();
            state.WorkSocket = clientSocket;

            ReceiveFileInfo(clientSocket);

            // One block per full TAMANHO_BUFFER, plus one: a 12,000,000-byte file gives 12000000 /
            // 5242880 = 2, plus 1 = 3.
            long progressLen = fileLen / TAMANHO_BUFFER + 1;

            if (onSetProgressLengthHandler != null)
                onSetProgressLengthHandler((int)progressLen);

            try
            {
                clientSocket.BeginReceive(state.Buffer, 0, TAMANHO_BUFFER, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
            }
            catch
            {
                if (!clientSocket.Connected)
                    HandleDisconnectException();
            }
        }

        /// <summary>
        /// Each completed read appends its bytes to fileSavePath, creating the file on the first
        /// block and appending on later ones. It then reports progress and queues the next read
        /// into the same buffer. A read of zero bytes means the peer closed its side; that ends the
        /// chain and sets receiveDone. If queuing the next read throws, the exception is discarded
        /// and receiveDone is set; no further reads happen.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            // Recebe o estado objeto aposto na chamada ao método BeginReceive.
            StateObject state = (StateObject)ar.AsyncState;

            // Recupera o socket da chamada assincrona.
            Socket clientSocket = state.WorkSocket;

            // Finaliza a leitura e retorn a quantidade de bytes acessados do socket
            int bytesReaded;
            try
            {
                bytesReaded = clientSocket.EndReceive(ar);
            }
            catch (SocketException)
            {
                receiveDone.Set();
                return;
            }
            if (bytesReaded > 0)
            {
                BinaryWriter outStream;
                if (!File.Exists(fileSavePath))
                {
                    outStream = new BinaryWriter(File.Open(fileSavePath, FileMode.Create));
                }
                else
                {
                    outStream = new BinaryWriter(File.Open(fileSavePath, FileMode.Append));
                }
                outStream.Write(state.Buffer, 0, bytesReaded);
                outStream.Flush();
                // The writer is closed after every block, so no file handle stays open between
                // reads.
                outStream.Close();

                if (onProgressChangeHandler != null)
                    onProgressChangeHandler();

                try
                {
                    // Pede a leitura do pacote.
                    clientSocket.BeginReceive(state.Buffer, 0, TAMANHO_BUFFER, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);

                }
                catch
                {
                    receiveDone.Set();
                }
            }
            else
            {
                receiveDone.Set();
            }
        }

        /// <summary>
        /// Sends the fixed token "&lt;WU&gt;&lt;@&gt;" with the same chunked loop as Send. At 7
        /// characters it always goes out in a single chunk. The completion handler runs afterward.
        /// </summary>
        private void SendWakeUpToken(Socket handler)
        {

            StringBuilder wakeUpStringBuilder = new StringBuilder();

            wakeUpStringBuilder.Append("<WU><@>");

            byte[] byteData;

            int pos = 0;
            int remaining = 0;
            string sWakeUp = wakeUpStringBuilder.ToString();
            remaining = sWakeUp.Length;
            do
            {
                sendDone.Reset();
                int sendSize = remaining > TAMANHO_PACOTE ? TAMANHO_PACOTE : remaining;
                byteData = Encoding.ASCII.GetBytes(sWakeUp.Substring(pos, sendSize));
                remaining -= sendSize;

                try
                {
                    handler.BeginSend(byteData, 0, sendSize, SocketFlags.None, new AsyncCallback(SendCallback), handler);
                    pos += sendSize;
                }
                catch
                {
                    if (!handler.Connected)
                    {
                        sendDone.Set();
                    }
                }
                // aguarda o envio completar
                sendDone.WaitOne();
            } while (remaining > 0);



            this.CompleteSendFile();
        }

        /// <summary>
        /// Builds "&lt;FL&gt;|" plus documentId plus "|", then each file name followed by "|", and
        /// ends with "&lt;@&gt;". Document "42" with files a.tif and b.tif gives
        /// "&lt;FL&gt;|42|a.tif|b.tif|&lt;@&gt;"; an empty list gives "&lt;FL&gt;|42|&lt;@&gt;".
        /// </summary>
        public void Send(Socket handler, string documentId, List<string> fileList)
        {

            StringBuilder fileListStringBuilder = new StringBuilder();

            fileListStringBuilder.AppendFormat("<FL>|{0}|", documentId);

            foreach (var fileName in fileList)
            {
                fileListStringBuilder.AppendFormat("{0}|", fileName);
            }
            fileListStringBuilder.Append("<@>");

            byte[] byteData = new byte[TAMANHO_PACOTE];

            int pos = 0;
            int remaining = 0;
            string sfileList = fileListStringBuilder.ToString();
            remaining = sfileList.Length;
            // Each pass takes up to TAMANHO_PACOTE characters starting at pos, begins an
            // asynchronous send and blocks on sendDone. Chunks therefore go out strictly in order,
            // with only one send in flight. Encoding.ASCII gives one byte per character, so the
            // byte count equals sendSize; characters outside ASCII are sent as '?'.
            do
            {
                sendDone.Reset();
                int sendSize = remaining > TAMANHO_PACOTE ? TAMANHO_PACOTE : remaining;
                byteData = Encoding.ASCII.GetBytes(sfileList.Substring(pos, sendSize));
                remaining -= sendSize;

                try
                {
                    handler.BeginSend(byteData, 0, sendSize, SocketFlags.None, new AsyncCallback(SendCallback), handler);
                    // pos advances only when BeginSend did not throw.
                    pos += sendSize;
                }
                catch
                {
                    // When BeginSend throws on a disconnected socket, the event is set here so the
                    // wait below does not block.
                    if (!handler.Connected)
                    {
                        sendDone.Set();
                    }
                }
                // aguarda o envio completar
                sendDone.WaitOne();
            } while (remaining > 0);



            // Runs only after the last chunk's callback has released the wait.
            CompleteSendFile();
        }

        private void CompleteSendFile()
        {
            if (onCompleteSendHandler != null)
                onCompleteSendHandler();
        }

        /// <summary>
        /// Completes one BeginSend. If zero bytes were sent or a SocketException occurs, the socket
        /// is shut down and closed; an ArgumentException returns at once. In every case the finally
        /// block sets sendDone, which releases the loop in Send or SendWakeUpToken.
        /// </summary>
        private static void SendCallback(IAsyncResult ar)
        {
            Socket clientSocket = null;
            try
            {
                clientSocket = (Socket)ar.AsyncState;
                var bytesSent = clientSocket.EndSend(ar);
                if (bytesSent == 0)
                {
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();
                }
            }
            catch (ArgumentException)
            {
                return;
            }
            catch (SocketException)
            {
                if (clientSocket != null)
                {
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();

                }
            }
            finally
            {
                sendDone.Set();
            }



        }

        /// <summary>
        /// Handles a lost connection by aborting the current thread, which raises
        /// ThreadAbortException there.
        /// </summary>
        private static void HandleDisconnectException()
        {
            Thread.CurrentThread.Abort();
        }
        #endregion

        #region Sinalizadores de conexão
        /// <summary>
        /// One Set releases exactly one WaitOne, then the event resets itself.
        /// </summary>
        private static AutoResetEvent connectDone = new AutoResetEvent(false);

        /// <summary>
        /// Set by ReceiveCallback when the peer closes the connection.
        /// </summary>
        private static ManualResetEvent receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Written by ConnectCallback on a pool thread and read by the caller after connectDone;
        /// static, so shared by all instances.
        /// </summary>
        private static bool connected = false;
        #endregion
    }
}
