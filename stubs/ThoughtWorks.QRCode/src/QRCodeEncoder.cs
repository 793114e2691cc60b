// Stand-in for the ThoughtWorks.QRCode library's QRCodeEncoder (ThoughtWorks.QRCode.Codec): turns
// text into a QR code Bitmap of the chosen version, error correction level and module size. The
// encoding itself is done by the served QRCoder package.
using System;
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public QRCodeEncoder()
        {
            this.QRCodeEncodeMode = ENCODE_MODE.BYTE;
            this.QRCodeErrorCorrect = ERROR_CORRECTION.M;
            this.QRCodeScale = 4;
        }

        public enum ENCODE_MODE
        {
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        /// <summary>Pixels per module, on each side.</summary>
        public int QRCodeScale { get; set; }

        /// <summary>The symbol's version (1-40); 0 takes the smallest that holds the text. Text too
        /// long for a fixed version throws.</summary>
        public int QRCodeVersion { get; set; }

        public Bitmap Encode(string content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            QRCodeGenerator.ECCLevel level;
            switch (this.QRCodeErrorCorrect)
            {
                case ERROR_CORRECTION.L: level = QRCodeGenerator.ECCLevel.L; break;
                case ERROR_CORRECTION.Q: level = QRCodeGenerator.ECCLevel.Q; break;
                case ERROR_CORRECTION.H: level = QRCodeGenerator.ECCLevel.H; break;
                default: level = QRCodeGenerator.ECCLevel.M; break;
            }

            // Byte mode: the text goes in as its UTF-8 bytes.
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, true, false,
                QRCodeGenerator.EciMode.Default, this.QRCodeVersion > 0 ? this.QRCodeVersion : -1))
            using (var code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(this.QRCodeScale, Color.Black, Color.White, false);
            }
        }
    }
}
