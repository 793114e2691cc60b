// Stand-in for the ThingMagic Mercury API's tag-read and error types: what the TagRead and
// ReadException events carry.
using System;

namespace ThingMagic
{
    public class TagData
    {
        public TagData(string epcString)
        {
            this.EpcString = epcString;
        }

        /// <summary>The tag's EPC as hexadecimal text.</summary>
        public string EpcString { get; private set; }
    }

    public class TagReadData
    {
        public TagReadData(TagData tag, int rssi)
        {
            this.Tag = tag;
            this.Rssi = rssi;
        }

        public TagData Tag { get; private set; }

        /// <summary>Signal strength of the read.</summary>
        public int Rssi { get; private set; }
    }

    public class TagReadDataEventArgs : EventArgs
    {
        public TagReadDataEventArgs(TagReadData tagReadData)
        {
            this.TagReadData = tagReadData;
        }

        public TagReadData TagReadData { get; private set; }
    }

    public class ReaderException : Exception
    {
        public ReaderException(string message)
            : base(message)
        {
        }
    }

    public class ReaderExceptionEventArgs : EventArgs
    {
    }
}
