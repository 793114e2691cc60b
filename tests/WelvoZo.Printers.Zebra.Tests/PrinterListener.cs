using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using WelvoZo.Printers.Zebra;

namespace WelvoZo.Printers.Zebra.Tests
{
    /// <summary>
    /// Takes the place of the printer: listens on 127.0.0.1 and returns the text of the labels that
    /// arrive while the given job runs. The system queues the connections and holds the short
    /// labels, so the job runs to its end before the labels are read, on this thread.
    /// The infrastructure tests compile this file too.
    /// </summary>
    internal static class PrinterListener
    {
        /// <summary>The one label that a job prints on a printer at a free port.</summary>
        public static string Receive(Action<ZPLPrinter> job)
        {
            return Receive(0, 1, port => job(new ZPLPrinter("127.0.0.1", port))).Single();
        }

        /// <summary>The labels, in order of arrival, that a job sends to port (0: a free one, handed to the job).</summary>
        public static List<string> Receive(int port, int labels, Action<int> job)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            try
            {
                job(((IPEndPoint)listener.LocalEndpoint).Port);
                var received = new List<string>();
                while (received.Count < labels)
                {
                    if (!listener.Pending())
                    {
                        throw new InvalidOperationException(received.Count + " of " + labels + " labels reached the listener");
                    }
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                    {
                        client.ReceiveTimeout = 10000;
                        received.Add(reader.ReadToEnd());
                    }
                }
                return received;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
