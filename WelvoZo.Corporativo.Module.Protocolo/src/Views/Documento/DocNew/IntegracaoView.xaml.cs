/*
 * Code-behind for a WPF view. It turns the Enter key in four search boxes into view-model search
 * commands and handles three file pickers: a report, a proposal and a screen file. Each picker
 * handler reads the chosen file into memory, rejects files over 10 MB, stores the bytes in
 * ViewModel.Arquivo or ViewModel.PdfText and runs a view-model command. Each handler sets that
 * shared state just before its command runs. For image proposals, the report reference is drawn
 * onto the picture before saving. Limpar resets the view-model fields and the report picker.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using C1.WPF;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    [Export(typeof(IntegracaoView))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class IntegracaoView : DocNewViewBase<IntegracaoViewModel>
    {
        /// <summary>
        /// With the NonShared creation policy, MEF builds a new view for each import.
        /// InitializeComponent creates the XAML controls and hooks up the handlers below.
        /// </summary>
        public IntegracaoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only Return runs the search, always with a null command parameter; any other key is left
        /// to the text box. The next three handlers follow the same pattern for their own commands.
        /// </summary>
        private void txtSivPf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.PesquisarSivpfCmd.Execute(null);
            }
        }

        private void txtSinistro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.PesquisarSinistroCmd.Execute(null);
            }
        }

        private void txtSCPJUD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.PesquisarScpjudCmd.Execute(null);
            }
        }

        private void txtConsorcio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.PesquisarConsorcioCmd.Execute(null);
            }
        }

        private void fpArquivoRelatorio_SelectedFilesChanged(object sender, EventArgs e)
        {
            // The null check makes the handler do nothing when the picker holds no file.
            if (fpArquivoRelatorio.SelectedFile != null)
            {
                try
                {
                    Byte[] fileData = new Byte[fpArquivoRelatorio.SelectedFile.Length];

                    System.IO.FileStream fileStream = fpArquivoRelatorio.SelectedFile.OpenRead();

                    // The limit is 10 * 1024 * 1024 = 10,485,760 bytes. A file of exactly that
                    // size passes, and one byte more is rejected before anything is read.
                    if (fileData.Length > 10 * 1024 * 1024)
                    {
                        MessageBox.Show("Tamanho do arquivo inválido", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                        fileStream.Close();
                        fpArquivoRelatorio.ClearSelection();
                        return;
                    }

                    // The proposal picker is enabled only after a report file passes the size
                    // check.
                    fpArquivoProposta.IsEnabled = true;

                    // The cast to int cannot overflow here, because the length has already been
                    // held to 10 MB.
                    fileStream.Read(fileData, 0, (int)fpArquivoRelatorio.SelectedFile.Length);
                    fileStream.Close();

                    // The extension is the text after the last dot: "rel.final.pdf" gives "pdf". A
                    // name with no dot yields the whole name, because Split then returns one
                    // element.
                    ViewModel.Arquivo = new TA_DOCUMENTO_ARQUIVO() { DS_EXTENSAO = fpArquivoRelatorio.SelectedFileName.Split('.').LastOrDefault(), BB_ARQUIVO = fileData, DS_DESCRICAO = string.Empty, ST_ATIVO = true};
                   
                    // PdfText gets the selected file's string form, not its bytes.
                    // ExtraiMetasKiprevCmd runs right after, on the state just set.
                    ViewModel.PdfText = fpArquivoRelatorio.SelectedFile.ToString();

                    ViewModel.ExtraiMetasKiprevCmd.Execute(null);
                }
                catch (FileNotFoundException)
                {
                    // This catch must stay above the IOException one, because
                    // FileNotFoundException derives from IOException and would otherwise never be
                    // reached. Every failure path clears the picker.
                    MessageBox.Show("Ocorreu um erro inesperado! Arquivo não encontrado.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoRelatorio.ClearSelection();
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("Ocorreu um erro inesperado! Verifique se o arquivo não se encontra aberto em outro programa e tente novamente.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoRelatorio.ClearSelection();
                }
                catch (Exception)
                {
                    MessageBox.Show("Ocorreu um erro inesperado!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoRelatorio.ClearSelection();
                }
            }
        }

        private void fpArquivoProposta_SelectedFilesChanged(object sender, EventArgs e)
        {
            if (fpArquivoProposta.SelectedFile != null)
            {
                // The report check runs first so RelatorioKiprev is current. A missing report
                // blocks the proposal only when ImprimeProposta is true.
                ViewModel.VerificarRelatorioKiprevCmd.Execute(null);
                if (ViewModel.RelatorioKiprev == null && ViewModel.ImprimeProposta)
                {
                    MessageBox.Show("Deverá ser importado primeiro o Relatório KIPREV!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoProposta.ClearSelection();
                    return;
                }

                try
                {
                    Byte[] fileData = new Byte[fpArquivoProposta.SelectedFile.Length];
                    System.IO.FileStream fileStream = fpArquivoProposta.SelectedFile.OpenRead();

                    if (fileData.Length > 10 * 1024 * 1024)
                    {
                        MessageBox.Show("Tamanho do arquivo inválido", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                        fileStream.Close();
                        fpArquivoProposta.ClearSelection();
                        return;
                    }

                    fileStream.Read(fileData, 0, (int)fpArquivoProposta.SelectedFile.Length);
                    fileStream.Close();

                    // ToUpper makes the comparison case-insensitive, so "x.Pdf" also takes the PDF
                    // route. That route sets no Arquivo and leaves the work to
                    // EscreverPropostaCmd.
                    if (fpArquivoProposta.SelectedFileName.Split('.').LastOrDefault().ToUpper() == "PDF")
                    {
                        ViewModel.PdfText = fpArquivoProposta.SelectedFile.ToString();
                        ViewModel.EscreverPropostaCmd.Execute(null);
                    }
                    else
                    {
                        // Both branches below assign these two, and the drawing code after them
                        // relies on that.
                        System.Drawing.Bitmap imagem;
                        System.Drawing.Graphics grafico;

                        if (fpArquivoProposta.SelectedFileName.Split('.').LastOrDefault().ToUpper() == "JPG" || fpArquivoProposta.SelectedFileName.Split('.').LastOrDefault().ToUpper() == "JPEG")
                        {
                            // The stream stays open because the bitmap reads from it for its whole
                            // lifetime; it holds only managed memory.
                            var ms = new MemoryStream(fileData);
                            imagem = (System.Drawing.Bitmap)System.Drawing.Bitmap.FromStream(ms);

                            grafico = System.Drawing.Graphics.FromImage(imagem);
                        }
                        else
                        {
                            // Copying into a new Bitmap frees the image from the stream, which is
                            // disposed on leaving this block. It also gives a 32-bit ARGB pixel
                            // format, because Graphics.FromImage throws for indexed formats such
                            // as many GIF or 8-bit images.
                            using (var ms = new MemoryStream(fileData))
                            {
                                using (var origem = System.Drawing.Image.FromStream(ms))
                                using (var copia = new System.Drawing.Bitmap(origem))
                                {
                                    imagem = new System.Drawing.Bitmap(copia);
                                }
                                grafico = System.Drawing.Graphics.FromImage(imagem);
                            }
                        }

                        // With a point origin, Center alignment centres the text horizontally on
                        // the point's X coordinate.
                        System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
                        drawFormat.Alignment = System.Drawing.StringAlignment.Center;

                        var color = ColorTranslator.FromHtml("#000000");

                        // The reference is the report description with the literal "relatório
                        // KIPREV" removed, then trimmed. For example, "123 relatório KIPREV" gives
                        // "123". Replace is case-sensitive, so other casings stay in the text.
                        // Without a report, which only printing off lets through, it is empty.
                        string referencia = ViewModel.RelatorioKiprev != null ? ViewModel.RelatorioKiprev.DS_DESCRICAO.Replace("relatório KIPREV", "").Trim() : string.Empty;

                        // JPG and JPEG files get a 12-point font anchored at (1080, 205), and
                        // every other image gets 26 points at (1435, 270). The two branches are
                        // independent, so changing one leaves the other unchanged.
                        if (fpArquivoProposta.SelectedFileName.Split('.').LastOrDefault().ToUpper() == "JPG" || fpArquivoProposta.SelectedFileName.Split('.').LastOrDefault().ToUpper() == "JPEG")
                        {
                            using (var fonte = new Font("Tahoma", 12))
                            using (var pincel = new SolidBrush(color))
                            {
                                grafico.DrawString(referencia, fonte, pincel, new System.Drawing.Point(1080, 205), drawFormat);
                            }
                        }
                        else
                        {
                            using (var fonte = new Font("Tahoma", 26))
                            using (var pincel = new SolidBrush(color))
                            {
                                grafico.DrawString(referencia, fonte, pincel, new System.Drawing.Point(1435, 270), drawFormat);
                            }
                        }

                        // The encoded, stamped image replaces fileData, so the uploaded bytes are
                        // not stored. This conversion must come before the Dispose calls, since it
                        // reads the image.
                        ImageConverter converter = new ImageConverter();
                        fileData = (byte[])converter.ConvertTo(imagem, typeof(byte[]));
                        grafico.Dispose();
                        imagem.Dispose();
                        // The description is the reference plus " Proposta": "123" gives "123
                        // Proposta", and an empty reference gives " Proposta".
                        ViewModel.Arquivo = new TA_DOCUMENTO_ARQUIVO() { DS_EXTENSAO = fpArquivoProposta.SelectedFileName.Split('.').LastOrDefault(), BB_ARQUIVO = fileData, DS_DESCRICAO = referencia + " Proposta", ST_ATIVO = true };
                        ViewModel.SalvarArquivoPropostaCmd.Execute(null);
                    }
                    // On success, both the PDF and the image paths also clear the picker.
                    fpArquivoProposta.ClearSelection();
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Ocorreu um erro inesperado! Arquivo não encontrado.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoProposta.ClearSelection();
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("Ocorreu um erro inesperado! Verifique se o arquivo não se encontra aberto em outro programa e tente novamente.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoProposta.ClearSelection();
                }
                catch (Exception)
                {
                    MessageBox.Show("Ocorreu um erro inesperado!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoProposta.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Reads and size-checks the file like the report handler. The file is then saved through
        /// the proposal save command under the fixed description "Tela Asc".
        /// </summary>
        private void fpArquivoTelaAsc_SelectedFilesChanged(object sender, EventArgs e)
        {
            if (fpArquivoTelaAsc.SelectedFile != null)
            {
                try
                {
                    Byte[] fileData = new Byte[fpArquivoTelaAsc.SelectedFile.Length];

                    System.IO.FileStream fileStream = fpArquivoTelaAsc.SelectedFile.OpenRead();

                    if (fileData.Length > 10 * 1024 * 1024)
                    {
                        MessageBox.Show("Tamanho do arquivo inválido", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                        fileStream.Close();
                        fpArquivoTelaAsc.ClearSelection();
                        return;
                    }

                    fpArquivoTelaAsc.IsEnabled = true;

                    fileStream.Read(fileData, 0, (int)fpArquivoTelaAsc.SelectedFile.Length);
                    fileStream.Close();

                    // Unlike the proposal path, the bytes are stored exactly as read; nothing is
                    // drawn on them.
                    ViewModel.Arquivo = new TA_DOCUMENTO_ARQUIVO() { DS_EXTENSAO = fpArquivoTelaAsc.SelectedFileName.Split('.').LastOrDefault(), BB_ARQUIVO = fileData, DS_DESCRICAO = "Tela Asc", ST_ATIVO = true };
                    ViewModel.SalvarArquivoPropostaCmd.Execute(null);
                    fpArquivoTelaAsc.ClearSelection();
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Ocorreu um erro inesperado! Arquivo não encontrado.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoTelaAsc.ClearSelection();
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("Ocorreu um erro inesperado! Verifique se o arquivo não se encontra aberto em outro programa e tente novamente.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoTelaAsc.ClearSelection();
                }
                catch (Exception)
                {
                    MessageBox.Show("Ocorreu um erro inesperado!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    fpArquivoTelaAsc.ClearSelection();
                }

            }
        }

        /// <summary>
        /// Resets the search numbers, the report, the pending file and the extracted text in the
        /// view model. Only the report picker is cleared here, and only when it has a file name;
        /// the other pickers clear themselves at the end of their handlers.
        /// </summary>
        public void Limpar()
        {
            ViewModel.NumeroSinistro = null;
            ViewModel.NumeroProposta = null;
            ViewModel.RelatorioKiprev = null;
            ViewModel.Arquivo = null;
            ViewModel.PdfText = string.Empty;
            if (!string.IsNullOrEmpty(fpArquivoRelatorio.SelectedFileName))
            {
                fpArquivoRelatorio.ClearSelection();
            }
        }
    }
}
