// Stand-in for the BarcodeLib library's Barcode (namespace BarcodeLib): draws a bar code of the
// given type, width and height, centred, with the encoded text beneath it when IncludeLabel is
// set, then rotated or flipped as asked. Code 128 is drawn by the served ZXing.Net package.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED,

        CODE128
    }

    public enum AlignmentPositions
    {
        CENTER
    }

    public enum LabelPositions
    {
        BOTTOMCENTER
    }

    public class Barcode
    {
        public Barcode()
        {
            this.IncludeLabel = false;
            this.Alignment = AlignmentPositions.CENTER;
            this.LabelPosition = LabelPositions.BOTTOMCENTER;
            this.RotateFlipType = RotateFlipType.RotateNoneFlipNone;
        }

        public bool IncludeLabel { get; set; }

        /// <summary>Where the bars lie across the width; ZXing centres them.</summary>
        public AlignmentPositions Alignment { get; set; }

        /// <summary>Where the label goes; ZXing writes it centred below the bars.</summary>
        public LabelPositions LabelPosition { get; set; }

        public RotateFlipType RotateFlipType { get; set; }

        public Image Encode(TYPE type, string data, int width, int height)
        {
            if (type != TYPE.CODE128)
            {
                throw new ArgumentException("The bar code type is not set to one this library draws.", "type");
            }
            if (string.IsNullOrEmpty(data))
            {
                throw new ArgumentException("There is nothing to encode.", "data");
            }

            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = !this.IncludeLabel }
            };
            Bitmap image = writer.Write(data);
            image.RotateFlip(this.RotateFlipType);
            return image;
        }
    }
}
