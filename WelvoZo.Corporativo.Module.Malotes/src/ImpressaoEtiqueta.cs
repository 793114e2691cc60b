/*
 * Renders a shipping label for a pouch into an in-memory bitmap and then prints it. BuildPackage
 * draws a QR code for the package id, the recipient text and the destination unit's company,
 * address and city onto a white page, and also saves the image as a TIFF in the temp folder.
 * Imprimir lets the user pick a printer and then shows a print preview. The preview's page handler
 * draws the bitmap stored in the _bitMap field, so BuildPackage must run before Imprimir.
 */
using System;
using System.Text;
using WelvoZo.Corporativo.POCO;
using System.Drawing.Imaging;
using System.Drawing;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WelvoZo.Corporativo.Module.Malotes.Views
{
    public class ImpressaoEtiqueta
    {
        #region "Fields"
        /// <summary>
        /// Holds the label built by the latest BuildPackage call and is read later by the print
        /// handler.
        /// </summary>
        private Bitmap _bitMap;
        /// <summary>
        /// At 203 dpi, 840 by 960 pixels is about 4.14 by 4.73 inches of label.
        /// </summary>
        private int _pageWidth = 840;
        private int _pageHeight = 960;
        private int _pageResolution = 203;        
        private TB_MALOTES _malote;
        private TB_UNIDADE _unidadeDestino;        
        /// <summary>
        /// Kept as a field, so every Imprimir call reuses the same preview window.
        /// </summary>
        private PrintPreviewDialog _printDialog = new PrintPreviewDialog();
        #endregion

        #region "Constructors"
        public ImpressaoEtiqueta(TB_MALOTES malote, TB_UNIDADE unidadeDestino)
        {
            this._malote = malote;            
            this._unidadeDestino = unidadeDestino;
        }
        #endregion

        #region "Methods"
        public void BuildPackage(string packageID)
        {
            int posX = 20;
            
           
            // Releases the earlier label so repeated builds do not keep old GDI bitmaps alive.
            if (_bitMap != null)
                _bitMap.Dispose();
            _bitMap = new Bitmap(_pageWidth, _pageHeight);
            _bitMap.SetResolution(_pageResolution,_pageResolution);
            Graphics graphics = Graphics.FromImage(_bitMap);
            Bitmap qrcode = this.GetQrCode(packageID);

            // A new bitmap starts fully transparent, so the page is painted white before anything
            // is drawn on it.
            graphics.FillRectangle(Brushes.White, new Rectangle(0,0,_bitMap.Width,_bitMap.Height));
            
            // Right-aligns the QR code with a 30 pixel margin, so its left edge is 840 minus its
            // width minus 30.
            graphics.DrawImage(qrcode, _pageWidth - qrcode.Width - 30,20,qrcode.Width,qrcode.Height);            

            Font font = new Font("Verdana",6);

            if (_malote.TB_MALOTE_ENVIO.TX_INFO_DESTINATARIO != string.Empty)
            {                
                graphics.DrawString(_malote.TB_MALOTE_ENVIO.TX_INFO_DESTINATARIO, font, Brushes.Black, new PointF(posX,10));
            }

            // Lines sit 30 pixels apart from y = 70. Note that the city and state come from the
            // unit's own address, while the street and postal code come from its company's
            // address.
            if (_unidadeDestino != null)
            {
                graphics.DrawString(_unidadeDestino.TB_EMPRESA.DS_NOME_EMPRESA, font, Brushes.Black, new PointF(posX, 70));
                graphics.DrawString(_unidadeDestino.TB_EMPRESA.TB_ENDERECO.DS_ENDERECO, font, Brushes.Black, new PointF(posX, 100));
                graphics.DrawString(_unidadeDestino.TB_EMPRESA.TB_ENDERECO.DS_CEP, font, Brushes.Black, new PointF(posX, 130));                
                graphics.DrawString(_unidadeDestino.TB_ENDERECO.TA_CIDADE.DS_NOME + "/" + _unidadeDestino.TB_ENDERECO.TA_CIDADE.DS_UF, font, Brushes.Black, new PointF(posX, 160));                
            }

            font.Dispose();
            qrcode.Dispose();
            graphics.Dispose();


            System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.Compression;
            EncoderParameters encParms = new EncoderParameters(1);
            EncoderParameter parm = new EncoderParameter(enc, 4L);
            encParms.Param[0] = parm;

            ImageCodecInfo info = GetEncoderInfo("image/tiff");
            // Writes to a fixed file name, so each call overwrites the previous file.
            _bitMap.Save(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t.tif"), ImageFormat.Tiff);
        }

        public void Imprimir() 
        {
            PrintDocument document = new PrintDocument();
            document.PrintPage += new
               System.Drawing.Printing.PrintPageEventHandler(document_PrintPage);
            PrintDialog dialog = new PrintDialog { Document = document };
            // The preview opens only when the printer dialog is confirmed, and it reuses the
            // document with the printer the user chose.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _printDialog.Document = document;
                _printDialog.ShowDialog();

            }
        }

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the label at the page origin. Setting HasMorePages to false keeps the job to a
            // single page.
            e.Graphics.DrawImage(this._bitMap, new Point(0, 0));            
            e.HasMorePages = false;
        }

        /// <summary>
        /// Gets the qr code.
        /// </summary>
        /// <param name="loteId">The lote id.</param>
        /// <returns></returns>
        private Bitmap GetQrCode(string loteId)
        {
            QRCodeEncoder encoder = new QRCodeEncoder();
            encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            encoder.QRCodeScale = 3;
            encoder.QRCodeVersion = 7;

            // The encoded text is a fixed address prefix with the id appended as typed.
            return encoder.Encode("HTTP://etiquetas.example/Portal/Malote/" + loteId);            
        }

        /// <summary>
        /// Gets the encoder info.
        /// </summary>
        /// <param name="mimeType">Type of the MIME.</param>
        /// <returns></returns>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            // Returns the first installed encoder whose MIME type matches exactly, or null if none
            // does.
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        #endregion
    }
}
