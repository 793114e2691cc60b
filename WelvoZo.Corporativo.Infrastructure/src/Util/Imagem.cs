/*
 * Transforms images and converts them between System.Drawing bitmaps and WPF bitmap sources. It
 * rotates a copy of an image and encodes a WPF bitmap as TIFF or JPEG bytes. It moves bitmaps
 * across the two frameworks through an in-memory TIFF or a GDI bitmap handle.
 */
namespace WelvoZo.Corporativo.Infrastructure.Util
{
    using System.Windows;
    using System.Windows.Media.Imaging;

    using Drawing = System.Drawing;

    using Interop = System.Windows.Interop;

    using IO = System.IO;

    public static class Imagem
    {
        /// <summary>
        /// Works on a copy and leaves img unchanged. Only exactly 90, 180 and 270 rotate,
        /// clockwise. Any other value, including 0 or 90.5, leaves the copy as it is.
        /// </summary>
        public static Drawing.Bitmap RotateImage(Drawing.Image img, float rotationAngle)
        {
            Drawing.Bitmap bmp = new Drawing.Bitmap(img);

            // Clears to white and redraws the source at its own size, so transparent areas of img
            // come out white.
            using (Drawing.Graphics gfx = Drawing.Graphics.FromImage(bmp))
            {
                gfx.Clear(Drawing.Color.White);
                gfx.DrawImage(img, 0f, 0f, img.Width, img.Height);
            }

            Drawing.RotateFlipType rotation = Drawing.RotateFlipType.RotateNoneFlipNone;
            if (rotationAngle == 90f)
            {
                rotation = Drawing.RotateFlipType.Rotate90FlipNone;
            }
            else if (rotationAngle == 180f)
            {
                rotation = Drawing.RotateFlipType.Rotate180FlipNone;
            }
            else if (rotationAngle == 270f)
            {
                rotation = Drawing.RotateFlipType.Rotate270FlipNone;
            }

            bmp.RotateFlip(rotation);

            return bmp;
        }

        /// <summary>
        /// Encodes only "TIFF" or "JPG", in any letter case. Any other extension, including "JPEG",
        /// returns an empty array, and a null extension throws. JPEG output uses quality 50 on a
        /// 1–100 scale.
        /// </summary>
        public static byte[] ConvertToBytes(BitmapImage bitmapImage, string extension)
        {
            byte[] data;
            using (IO.MemoryStream ms = new IO.MemoryStream())
            {
                if (extension.ToUpper().Equals("TIFF"))
                {
                    TiffBitmapEncoder encoder = new TiffBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                    encoder.Save(ms);
                }
                else if (extension.ToUpper().Equals("JPG"))
                {
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    encoder.QualityLevel = 50;
                    encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                    encoder.Save(ms);
                }

                data = ms.ToArray();
            }
            return data;
        }

        /// <summary>
        /// Builds a GDI+ bitmap from a WPF source by round-tripping through a lossless TIFF in
        /// memory.
        /// </summary>
        public static Drawing.Bitmap BitmapFromSource(BitmapSource bitmapsource)
        {
            Drawing.Bitmap bitmap;
            using (IO.MemoryStream outStream = new IO.MemoryStream())
            {
                TiffBitmapEncoder enc = new TiffBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                using (Drawing.Bitmap streamBitmap = new Drawing.Bitmap(outStream))
                {
                    bitmap = new Drawing.Bitmap(streamBitmap);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Creates a GDI bitmap handle from the bitmap and copies the whole image, selected by
        /// Int32Rect.Empty, into a WPF source at its own size.
        /// </summary>
        public static BitmapSource GetBitmapSource(Drawing.Bitmap bitmap)
        {
            System.IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                return Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        hBitmap,
                        System.IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(System.IntPtr hObject);

        /// <summary>
        /// Serializes the image to a byte array with the System.Drawing ImageConverter type
        /// converter.
        /// </summary>
        public static byte[] ImageToByte(Drawing.Image img)
        {
            Drawing.ImageConverter converter = new Drawing.ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
    }
}
