// Stand-in for the ThingMagic Mercury API's Reader (an RFID reader, a device). This is a plain
// stand-in with no reader attached: Create picks the transport registered for the URI's scheme,
// Connect opens it, and ParamSet and StartReading need a connected reader; but no antenna is
// there, so no tag is ever read and TagRead and ReadException are never raised.
using System;
using System.Collections.Generic;

namespace ThingMagic
{
    public delegate SerialTransport SerialTransportFactory(string uri);

    public abstract class Reader
    {
        private static readonly Dictionary<string, SerialTransportFactory> transports =
            new Dictionary<string, SerialTransportFactory>(StringComparer.OrdinalIgnoreCase);

        public event EventHandler<TagReadDataEventArgs> TagRead;

        public event EventHandler<ReaderExceptionEventArgs> ReadException;

        /// <summary>Registers how to reach a reader whose URI has the given scheme.</summary>
        public static void SetSerialTransport(string scheme, SerialTransportFactory factory)
        {
            lock (transports)
            {
                transports[scheme] = factory;
            }
        }

        /// <summary>A reader for a URI such as tcp://host:port, through its scheme's transport.</summary>
        public static Reader Create(string uri)
        {
            Uri parsed;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out parsed))
            {
                throw new ReaderException("Not a reader URI: " + uri);
            }
            SerialTransportFactory factory;
            lock (transports)
            {
                if (!transports.TryGetValue(parsed.Scheme, out factory))
                {
                    throw new ReaderException("No transport is registered for " + parsed.Scheme + ".");
                }
            }
            return new SerialReader(factory(uri));
        }

        public abstract void Connect();

        public abstract void ParamSet(string key, object value);

        public abstract void StartReading();

        public abstract void StopReading();

        public abstract void Destroy();

        private sealed class SerialReader : Reader
        {
            private readonly SerialTransport transport;
            private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
            private bool connected;

            public SerialReader(SerialTransport transport)
            {
                this.transport = transport;
            }

            public override void Connect()
            {
                this.transport.Open();
                this.connected = true;
            }

            public override void ParamSet(string key, object value)
            {
                this.EnsureConnected();
                this.parameters[key] = value;
            }

            public override void StartReading()
            {
                this.EnsureConnected();
            }

            public override void StopReading()
            {
            }

            public override void Destroy()
            {
                if (this.connected)
                {
                    this.transport.Shutdown();
                    this.connected = false;
                }
            }

            private void EnsureConnected()
            {
                if (!this.connected)
                {
                    throw new ReaderException("The reader is not connected.");
                }
            }
        }
    }
}
