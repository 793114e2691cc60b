using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WelvoZo.Printers.Zebra;

namespace WelvoZo.Printers.Zebra.Tests
{
    /// <summary>
    /// Takes the place of the printer: listens on 127.0.0.1 on a free port and returns the text of
    /// the one label that arrives while the given job runs.
    /// </summary>
    internal static class PrinterListener
    {
        public static string Receive(Action<ZPLPrinter> job)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<string> label = Task.Run(() =>
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                });
                job(new ZPLPrinter("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                if (!label.Wait(TimeSpan.FromSeconds(10)))
                {
                    throw new TimeoutException("no label reached the listener");
                }
                return label.Result;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
