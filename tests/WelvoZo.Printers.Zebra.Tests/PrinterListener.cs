using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using WelvoZo.Printers.Zebra;

// The listeners of these tests take one label each, one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WelvoZo.Printers.Zebra.Tests
{
    /// <summary>
    /// Takes the place of the printer: listens on 127.0.0.1 on a free port and returns the text of
    /// the one label that arrives while the given job runs. The system queues the connection and
    /// holds the short label, so the job runs to its end before the label is read, on this thread.
    /// </summary>
    internal static class PrinterListener
    {
        public static string Receive(Action<ZPLPrinter> job)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                job(new ZPLPrinter("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                if (!listener.Pending())
                {
                    throw new InvalidOperationException("no label reached the listener");
                }
                using (TcpClient client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    client.ReceiveTimeout = 10000;
                    return reader.ReadToEnd();
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
