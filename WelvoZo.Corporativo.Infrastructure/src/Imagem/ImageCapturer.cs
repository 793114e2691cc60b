using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

namespace WelvoZo.Corporativo.Infrastructure.Imagem
{
    /// <summary>
    /// Provides a set of methods for capturing UI elements as images.
    /// </summary>
    public static class ImageCapturer
    {
        /// <summary>
        /// Saves an image as a bitmap.
        /// </summary>
        /// <param name="visual">The UI element being captured.</param>
        /// <param name="fileName">File name to save.</param>
        public static void SaveToBmp(FrameworkElement visual, string fileName)
        {
            var encoder = new BmpBitmapEncoder();
            SaveUsingEncoder(visual, fileName, encoder);
        }

        /// <summary>
        /// Saves an image as a png image.
        /// </summary>
        /// <param name="visual">The UI element being captured.</param>
        /// <param name="fileName">File name to save.</param>
        public static void SaveToPng(FrameworkElement visual, string fileName)
        {
            var encoder = new PngBitmapEncoder();
            SaveUsingEncoder(visual, fileName, encoder);
        }

        /// <summary>
        /// Master method. Saves any control inheriting from FrameworkElement.
        /// </summary>
        private static void SaveUsingEncoder(FrameworkElement visual, string fileName, BitmapEncoder encoder)
        {
            // The element must already be laid out: an unmeasured element has zero ActualWidth and
            // ActualHeight. Sizes are truncated to whole pixels, and at 96 dpi one
            // device-independent unit maps to one pixel.
            var bitmap = new RenderTargetBitmap((int)visual.ActualWidth, (int)visual.ActualHeight, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            var frame = BitmapFrame.Create(bitmap);
            // Each encoder instance receives exactly one frame, which is why the public methods
            // create a new encoder per call.
            encoder.Frames.Add(frame);

            // File.Create overwrites any existing file of the same name.
            using (var stream = File.Create(fileName))
            {
                encoder.Save(stream);
            }
        }
    }
}
