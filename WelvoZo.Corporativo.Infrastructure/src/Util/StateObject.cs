/*
 * State of one asynchronous receive of AsynchronousIAClient: the socket read from and the buffer
 * each block lands in (as large as the client's TAMANHO_BUFFER).
 */
using System.Net.Sockets;

namespace WelvoZo.Corporativo.Infrastructure.Util
{
    public class StateObject
    {
        public const int BufferSize = 5242880;

        public Socket WorkSocket { get; set; }

        public byte[] Buffer { get; private set; }

        public StateObject()
        {
            Buffer = new byte[BufferSize];
        }
    }
}
