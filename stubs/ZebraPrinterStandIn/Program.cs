/*
 * Stand-in for the Zebra label printer (a device) that ZPLPrinter sends its labels to over TCP.
 * It listens on 127.0.0.1:<port>, reads each connection to its end as one label and appends that
 * ZPL text, one label a line, to a file. It renders nothing.
 * Usage: ZebraPrinterStandIn [port=9100] [file=labels.zpl] [labels to take before it stops; none = run until killed]
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZebraPrinterStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Int32.Parse(args[0]) : 9100;
            string file = args.Length > 1 ? args[1] : "labels.zpl";
            int count = args.Length > 2 ? Int32.Parse(args[2]) : -1;

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Printer stand-in listening on 127.0.0.1:{0}, labels go to {1}", port, file);

            for (int taken = 0; count < 0 || taken < count; taken++)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    string label = reader.ReadToEnd();
                    File.AppendAllText(file, label + Environment.NewLine, new UTF8Encoding(false));
                    Console.WriteLine("Label received ({0} chars)", label.Length);
                }
            }
            listener.Stop();
        }
    }
}
