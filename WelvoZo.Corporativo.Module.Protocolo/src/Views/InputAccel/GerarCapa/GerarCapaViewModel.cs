/*
 * Builds a separator-cover PDF with one identical page per requested copy and hands it to the view
 * for display. GerarCapa checks TipoDocumento and Quantidade, then BuildOpenAgreement draws each
 * page: border lines, a repeated vertical banner, a header with print time, user and unit, a Code
 * 128 barcode and a QR code of the document type. The result goes to a GUID-named file beside the
 * running executable. Validation and build errors are published as MessageEvent through the event
 * aggregator instead of being thrown. The print, page and save commands only forward to commands
 * the view assigns, so those must be set before they run.
 */
#region

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BarcodeLib;
using C1.WPF.Pdf;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using ThoughtWorks.QRCode.Codec;
using Pen = C1.WPF.Pdf.Pen;
using System.ComponentModel.Composition;

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Views.InputAccel.GerarCapa
{
    /// <summary>
    /// NonShared makes MEF create a fresh instance for each import, so each view gets its own
    /// document and path state.
    /// </summary>
    [Export(typeof(GerarCapaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GerarCapaViewModel : CLViewModelBase
    {
        #region Injected Services

        private readonly IEventAggregator _eventAggregator;

        internal IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        #endregion

        /// <summary>
        /// Starts at 1 so a single page is generated without user input; GerarCapa rejects zero and
        /// negative values.
        /// </summary>
        private int _quantidade = 1;

        public int Quantidade
        {
            get { return _quantidade; }
            set
            {
                _quantidade = value;
                RaisePropertyChanged(() => Quantidade);
            }
        }

        private string _tipoDocumento;

        public string TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                _tipoDocumento = value;
                RaisePropertyChanged(() => TipoDocumento);
            }
        }

        #region Propriedades
        /// <summary>
        /// Created on the first loop pass of BuildOpenAgreement, read by GetCode128 for the page
        /// width, and saved by GerarCapa.
        /// </summary>
        private C1PdfDocument _pdfCapa;

        /// <summary>
        /// Holds the full path of the last saved PDF; GerarCapa writes the field directly, so no
        /// property change is raised for it.
        /// </summary>
        private string _pdfGerado = string.Empty;
        public string PdfGerado
        {
            get { return _pdfGerado; }
            set { _pdfGerado = value; }
        }
        #endregion

        #region Commands

        public ICommand GerarCapaCmd { get; set; }

        public ICommand PrintCapaGeradaCMD { get; set; }

        public ICommand PrintCMD { get; set; }

        /// <summary>
        /// The Viewer commands have no setter logic here; each wrapper method dereferences one, so
        /// running a wrapper before its target is assigned throws NullReferenceException.
        /// </summary>
        public ICommand PrintViewerCMD { get; set; }

        public ICommand NextPageCMD { get; set; }

        public ICommand NextPageViewerCMD { get; set; }

        public ICommand LastPageCMD { get; set; }

        public ICommand LastPageViewerCMD { get; set; }

        public ICommand SavePDFCMD { get; set; }

        public ICommand SavePDFViewerCMD { get; set; }

        #endregion

        #region Construtores

        [ImportingConstructor]
        public GerarCapaViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            RegistrarCommand();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the five user-facing commands are created here; PrintCapaGeradaCMD and the Viewer
        /// commands stay null until assigned from outside.
        /// </summary>
        public void RegistrarCommand()
        {
            GerarCapaCmd = new DelegateCommand(GerarCapa);
            PrintCMD = new DelegateCommand(Print);
            NextPageCMD = new DelegateCommand(NextPage);
            LastPageCMD = new DelegateCommand(LastPage);
            SavePDFCMD = new DelegateCommand(SavePDF);
        }

        /// <summary>
        /// The Viewer commands are set by the view; these wrappers forward to them.
        /// </summary>
        private void SavePDF()
        {
            SavePDFViewerCMD.Execute(null);
        }

        private void LastPage()
        {
            LastPageViewerCMD.Execute(null);
        }

        private void NextPage()
        {
            NextPageViewerCMD.Execute(null);
        }

        private void Print()
        {
            PrintViewerCMD.Execute(null);
        }

        private void GerarCapa()
        {
            // The Trim check also rejects whitespace-only input such as "   ", which IsNullOrEmpty
            // alone would accept.
            if (string.IsNullOrEmpty(TipoDocumento) || TipoDocumento.Trim().Length == 0)
            {
                var msgEvent = new MessageEventArgs("Tipo de Documento deve ser informado!",
                                                    Controls.Enums.TipoBotao.Ok,
                                                    Controls.Enums.TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msgEvent);
                return;
            }

            if (Quantidade <= 0)
            {
                var msgEvent = new MessageEventArgs("Quantidade deve ser maior que zero!",
                                                    Controls.Enums.TipoBotao.Ok,
                                                    Controls.Enums.TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msgEvent);
                return;
            }
            // Any exception while drawing, including barcode or QR encoding of an unsuitable
            // TipoDocumento, is turned into an error message, and nothing is saved.
            try
            {
                BuildOpenAgreement();
            }
            catch (Exception ex)
            {
                var msgEvent = new MessageEventArgs(string.Format("Não foi possível gerar a capa: {0}", ex.Message),
                                                    Controls.Enums.TipoBotao.Ok,
                                                    Controls.Enums.TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msgEvent);
                return;
            }
            // A new GUID per run gives each generation its own file name, so earlier covers are
            // not overwritten.
            string path = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            _pdfGerado = string.Format("{0}/{1}.pdf", path, Guid.NewGuid());
            _pdfCapa.Save(_pdfGerado);
            // PrintCapaGeradaCMD is set by the view: it shows the generated PDF.
            PrintCapaGeradaCMD.Execute(null);
        }


        /// <summary>
        /// Quantidade must be at least 1, because _pdfCapa is only created on iteration 0;
        /// GerarCapa guarantees this.
        /// </summary>
        private void BuildOpenAgreement()
        {
            for (int i = 0; i < Quantidade; i++)
            {
                // Creating the document on the first pass discards any previous cover, so each run
                // starts from an empty Tabloid document.
                if (i == 0)
                {
                    _pdfCapa = new C1PdfDocument(PaperKind.Tabloid);
                }
                else
                {
                    _pdfCapa.NewPage();
                }

                // The QR code and barcode are rebuilt on every page even though their content does
                // not change between pages.
                var qrCode = GetQrCode();

                var codigoBarra = GetCode128();
                Rect rect = _pdfCapa.PageRectangle;
                Rect rect2 = _pdfCapa.PageRectangle;
                double width = _pdfCapa.PageRectangle.Width;
                double height = _pdfCapa.PageRectangle.Height;
                // rect2 keeps the full page width and height throughout; only its origin moves for
                // each drawn item.
                rect2.X = 10;
                rect2.Y = 10;

                Rect rectVertical = _pdfCapa.PageRectangle;
                var stringFormat = new StringFormat { FormatFlags = StringFormatFlags.DirectionVertical };
                // X = 29 puts the left banner in the gap between the lines drawn at x = 20 and x =
                // 50.
                rectVertical.X = 29;
                rectVertical.Y = 770;
                rectVertical.Height = 1000;
                rectVertical.Width = 1000;

                //Linhas verticais(Esquerda)
                _pdfCapa.DrawLine(new Pen(System.Windows.Media.Color.FromRgb(0, 0, 0), 10), new System.Windows.Point(50, 20), new System.Windows.Point(50, height - 20));
                
                // Both pens are 10 wide and each line runs from y = 20 to 20 short of the page
                // bottom, framing the page with a double border.
                _pdfCapa.DrawLine(new Pen(System.Windows.Media.Color.FromRgb(0, 0, 0), 10), new System.Windows.Point(20, 20), new System.Windows.Point(20, height - 20));

                _pdfCapa.DrawString("ISTO NÃO É UM PACOTE     -    ISTO NÃO É UM PACOTE    -    ISTO NÃO É UM PACOTE    -    ISTO NÃO É UM PACOTE",
                                 new Font("ARIAL", 12, PdfFontStyle.Bold),
                                 System.Windows.Media.Color.FromRgb(0, 0, 0), rectVertical, stringFormat, 0);

                //Linhas verticais(Direita)

                rectVertical.X = width - 28;
                // The right banner uses X = width - 28, which sits between the lines at width - 50
                // and width - 20; Angle -90 rotates it.
                rectVertical.Y = 75;
                stringFormat.Angle = -90;
                _pdfCapa.DrawString("ISTO NÃO É UM PACOTE     -    ISTO NÃO É UM PACOTE    -    ISTO NÃO É UM PACOTE    -    ISTO NÃO É UM PACOTE",
                                 new Font("ARIAL", 12, PdfFontStyle.Bold),
                                 System.Windows.Media.Color.FromRgb(0, 0, 0), rectVertical, stringFormat, 0);
                                
                _pdfCapa.DrawLine(new Pen(System.Windows.Media.Color.FromRgb(0, 0, 0), 10), new System.Windows.Point(width - 20, 20), new System.Windows.Point(width - 20, height - 20));

                _pdfCapa.DrawLine(new Pen(System.Windows.Media.Color.FromRgb(0, 0, 0), 10), new System.Windows.Point(width - 50, 20), new System.Windows.Point(width - 50, height - 20));


                // Header lines step down 15 units each, so they land at y = 20, 35, 50 and 65.
                rect2.X = 70;
                rect2.Y = 20;
                _pdfCapa.DrawString("SIGED", new Font("ARIAL", 12, PdfFontStyle.Bold), System.Windows.Media.Color.FromRgb(0, 0, 0), rect2);

                rect2.Y = rect2.Y + 15;
                _pdfCapa.DrawString(string.Format("Data da Impressão: {0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")), new Font("ARIAL", 12, PdfFontStyle.Bold), System.Windows.Media.Color.FromRgb(0, 0, 0), rect2);

                rect2.Y = rect2.Y + 15;
                // The name comes from UsuarioWPF at print time, so each page records the current
                // user and unit.
                _pdfCapa.DrawString(string.Format("Impresso por: {0}", UsuarioWPF.GetUser().Name), new Font("ARIAL", 12, PdfFontStyle.Bold), System.Windows.Media.Color.FromRgb(0, 0, 0), rect2);

                rect2.Y = rect2.Y + 15;
                _pdfCapa.DrawString(string.Format("Unidade Impressão: {0}", UsuarioWPF.Unidade.DS_NOME_REGISTRO), new Font("ARIAL", 12, PdfFontStyle.Bold), System.Windows.Media.Color.FromRgb(0, 0, 0), rect2);

                // With X reset to 0 and the full page width kept, TopCenter alignment centers the
                // barcode horizontally at y = 250.
                rect2.Y = 250;
                rect2.X = 0;
                _pdfCapa.DrawImage(codigoBarra, rect2, ContentAlignment.TopCenter, Stretch.None);
                // For a page 800 wide, X = 250; the title starts 150 left of center rather than
                // being measured.
                rect.X = rect.Width / 2 - 150;
                rect.Y = 150;
                _pdfCapa.DrawString("CAPA SEPARADORA", new Font("ARIAL", 30, PdfFontStyle.Bold),
                                    System.Windows.Media.Color.FromRgb(0, 0, 0), rect);

                var opXcentralizado = new StringFormat();
                opXcentralizado.Alignment = System.Windows.HorizontalAlignment.Center;
                opXcentralizado.LineAlignment = System.Windows.VerticalAlignment.Center;
                // X is still 0 from the barcode step, so the centered format centers the document
                // type across the whole page width.
                rect2.Y = 90;
                _pdfCapa.DrawString(TipoDocumento, new Font("ARIAL", 30, PdfFontStyle.Bold),
                                    System.Windows.Media.Color.FromRgb(0, 0, 0), rect2, opXcentralizado);

                // For a 800 by 1200 page, the box is 200 by 125 and sits at (300, 960):
                // horizontally centered and starting at 80% of the height.
                var size = new System.Windows.Size(width/4, height/12 + 25);
                var rectSifaj = new Rect(size)
                                  {
                                      Location = new System.Windows.Point((width/2) - (width/4/2), height*.8)
                                  };
                _pdfCapa.DrawImage(qrCode, rectSifaj, ContentAlignment.MiddleCenter, Stretch.None);
            }
        }

        /// <summary>
        /// Version 9 is fixed rather than chosen from the text length, so the input must fit that
        /// version at correction level M or encoding fails.
        /// </summary>
        private WriteableBitmap GetQrCode()
        {
            var qrCodeEncoder = new QRCodeEncoder
            {
                QRCodeScale = 2,
                QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M,
                QRCodeVersion = 9
            };
            // The GDI bitmap from the encoder is disposed once the WriteableBitmap has been built
            // from it.
            using (var qrcode = qrCodeEncoder.Encode(TipoDocumento))
            {
                return new WriteableBitmap(CreateBitmapSourceFromBitmap(qrcode));
            }
        }
        private WriteableBitmap GetCode128()
        {
            // Both sizes derive from the page width: for width 850, the barcode is 500 wide and
            // 170 high.
            int width = Convert.ToInt32(_pdfCapa.PageRectangle.Width / 1.7);
            int height = Convert.ToInt32(_pdfCapa.PageRectangle.Width / 2 / 2.5);
            var align = AlignmentPositions.CENTER;
            var encode = TYPE.CODE128;
            var barcode = new Barcode() { IncludeLabel = false, Alignment = align, RotateFlipType = System.Drawing.RotateFlipType.RotateNoneFlipNone, LabelPosition = LabelPositions.BOTTOMCENTER };
            
            // The barcode encodes the uppercased document type, while the QR code uses the text
            // exactly as typed.
            using (var imagem = (System.Drawing.Bitmap)barcode.Encode(encode, TipoDocumento.ToUpper(), width, height))
            {
                return new WriteableBitmap(CreateBitmapSourceFromBitmap(imagem));
            }
        }

        /// <summary>
        /// Shared by both image builders to turn a System.Drawing bitmap into a WPF BitmapSource
        /// for the PDF drawing calls.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapSource CreateBitmapSourceFromBitmap(System.Drawing.Bitmap bitmap)
        {
            System.Windows.Media.Imaging.BitmapSource bitmapSource = null;

            // A null bitmap is rejected before reaching the converter, so callers get
            // ArgumentNullException naming the parameter.
            if (bitmap == null)
            {
                throw new System.ArgumentNullException("bitmap");
            }

            // The infrastructure's converter frees the GDI handle it makes.
            bitmapSource = WelvoZo.Corporativo.Infrastructure.Util.Imagem.GetBitmapSource(bitmap);

            return bitmapSource;
        }
        #endregion
    }
}
