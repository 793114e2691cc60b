// Stand-in for the ThingMagic Mercury API's serial transports: SerialTransportTCP reaches a reader
// over the network by the host and port of its URI. With no reader attached, Open only checks the
// address and opens no connection.
using System;

namespace ThingMagic
{
    public abstract class SerialTransport
    {
        public abstract void Open();

        public abstract void Shutdown();
    }

    public class SerialTransportTCP : SerialTransport
    {
        private readonly Uri uri;

        public SerialTransportTCP(string uri)
        {
            this.uri = new Uri(uri);
        }

        public static SerialTransport CreateSerialReader(string uri)
        {
            return new SerialTransportTCP(uri);
        }

        public override void Open()
        {
            if (string.IsNullOrEmpty(this.uri.Host))
            {
                throw new ReaderException("The reader URI has no host: " + this.uri);
            }
        }

        public override void Shutdown()
        {
        }
    }
}
