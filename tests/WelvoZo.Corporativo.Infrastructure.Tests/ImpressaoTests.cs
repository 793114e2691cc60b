/*
 * Tests Impressao, which reads codes from scanned labels and prints labels either as ZPL to a
 * network label printer or, with none selected, as pages of a PDF. The printing tests capture what
 * reaches the printer through PrinterListener on the port App.config names, and read the PDFs back
 * with iTextSharp. SemImpressoraDeEtiquetas clears the static selected printer by reflection for
 * the length of one action and restores it afterwards. PathPDF is static too, so the PDF tests set
 * it before printing and delete every file they produce.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using iTextSharp.text.pdf;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Printers.Zebra.Tests;
using Xunit;

namespace WelvoZo.Corporativo.Infrastructure.Tests
{
    /// <summary>
    /// App.config selects the label printer 127.0.0.1:39143, where these tests listen.
    /// </summary>
    public class ImpressaoTests
    {
        /// <summary>
        /// Each case gives the raw read, the number expected and the label kind. A leading space
        /// and lower case still read as a document, a CX code reads as Barcode128, and a URL reads
        /// as a QR code whose number ends the URL.
        /// </summary>
        [Theory]
        [InlineData("PC000000123-6", 123, Etiqueta.Pacote)]
        [InlineData(" dc000000045-1", 45, Etiqueta.Documento)]
        [InlineData("CX000000007-0", 7, Etiqueta.Barcode128)]
        [InlineData("http://127.0.0.1/caixa/99", 99, Etiqueta.QRCode)]
        public void CapturarCodigo_TellsTheLabelAndItsCode(string lido, long codigo, Etiqueta tipo)
        {
            // CapturarCodigo returns the kind as a byte through the out parameter, so the expected
            // enum value is cast before comparing.
            byte inputType;

            Assert.Equal(codigo, Impressao.CapturarCodigo(lido, out inputType));
            Assert.Equal((byte)tipo, inputType);
        }

        // The label printer of App.config: the listener at its port takes the labels the job prints.
        private static List<string> Receber(int etiquetas, Action impressao)
        {
            // The tests treat each string returned as one label received, and compare their count
            // with the copies printed.
            return PrinterListener.Receive(39143, etiquetas, port => impressao());
        }

        [Fact]
        public void QueueLabel_GoesToTheSelectedLabelPrinterOncePerCopy()
        {
            // Confirms first that a label printer is selected, so the ZPL path is taken rather
            // than the PDF one.
            Assert.True(Impressao.ImpressoraTSC);

            // Two copies are asked for, so two labels must arrive. Each must be a whole ZPL label
            // with the queue number as field data and a Code 128 barcode.
            List<string> zpls = Receber(2, () => Impressao.ImprimirEtiquetaFila("FL12-3", 2));

            Assert.All(zpls, zpl =>
            {
                Assert.StartsWith("^XA", zpl);
                Assert.Contains("^FDFL12-3^FS", zpl);
                Assert.Contains("^BC", zpl);
            });
        }

        [Fact]
        public void GroupingCover_IsPrintedAsABoxLabelWithItsNumberAndNames()
        {
            // CO_TIPO_GRUPO is left at its default here; the microfilm test below sets it, which
            // changes the layout.
            var agrupador = new TB_AGRUPADOR { CO_SEQ_GRUPO = 123 };

            string zpl = Receber(1, () => Impressao.ImprimirEtiquetaAgrupador(agrupador, "Empresa Exemplo", "Matriz", "Contratos", "Contrato")).Single();

            Assert.Contains("Empresa Exemplo", zpl);
            Assert.Contains("Unidade: Matriz", zpl);
            Assert.Contains("Tipo Documento: Contrato", zpl);
            // NUMERO_FORMATADO is read from the same object, so the check follows whatever format
            // that property gives for 123.
            Assert.Contains("^FD" + agrupador.NUMERO_FORMATADO + "^FS", zpl);
        }

        [Fact]
        public void MicrofilmGroup_IsPrintedOnTheMicrofilmLabel()
        {
            // Marking the group as Microfilme gives the layout with the cut line, which prints the
            // product passed as the fourth argument. The last argument is null here.
            var microfilme = new TB_AGRUPADOR { CO_SEQ_GRUPO = 77, CO_TIPO_GRUPO = (byte)TipoAgrupador.Microfilme };

            string zpl = Receber(1, () => Impressao.ImprimirEtiquetaAgrupador(microfilme, "Empresa Exemplo", "Matriz", "Contratos", null)).Single();

            Assert.Contains("Corte aqui", zpl);
            Assert.Contains("Produto: Contratos", zpl);
            Assert.Contains("^FD" + microfilme.NUMERO_FORMATADO + "^FS", zpl);
        }

        [Fact]
        public void EnvelopeLabel_NamesTheAddresseeAndSenderOfItsDispatch()
        {
            // Both unit names reach the label through the envelope's dispatch record.
            var malote = new TB_MALOTES { NU_MALOTE = 12345, TB_MALOTE_ENVIO = new TB_MALOTE_ENVIO
            {
                UnidadeDestino = new TB_UNIDADE { DS_NOME_UNIDADE = "Filial Sul" },
                UnidadeOrigem = new TB_UNIDADE { DS_NOME_UNIDADE = "Matriz" }
            } };

            string zpl = Receber(1, () => Impressao.ImprimirEtiquetaMalote(malote)).Single();

            Assert.Contains("Destinatário: Filial Sul", zpl);
            Assert.Contains("Remetente: Matriz", zpl);
        }

        private static void SemImpressoraDeEtiquetas(Action teste)
        {
            // _impressoraSelecionada is private and static, so it is read and written through
            // reflection, with null as the target object.
            FieldInfo selecionada = typeof(Impressao).GetField("_impressoraSelecionada", BindingFlags.NonPublic | BindingFlags.Static);
            object anterior = selecionada.GetValue(null);
            // Nulling the field should make ImpressoraTSC false, which is checked just below
            // before the action runs.
            selecionada.SetValue(null, null);
            try
            {
                Assert.False(Impressao.ImpressoraTSC);
                teste();
            }
            finally
            {
                // The earlier value goes back even when the action throws, so tests that run later
                // still find the label printer selected.
                selecionada.SetValue(null, anterior);
            }
        }

        private static List<string> Paginas(string arquivo)
        {
            var pdf = new PdfReader(arquivo);
            // PdfReader numbers pages from 1. Each raw content stream is decoded as ASCII, so
            // drawn text shows as PDF string literals, which the tests search for with their
            // parentheses.
            List<string> paginas = Enumerable.Range(1, pdf.NumberOfPages).Select(p => Encoding.ASCII.GetString(pdf.GetPageContent(p))).ToList();
            pdf.Close();
            return paginas;
        }

        /// <summary>
        /// The label whose caller set no PathPDF goes to a new file, which is then handed to the
        /// system's PDF viewer; where no program opens PDFs (as here), that start fails after the file is written.
        /// </summary>
        [Fact]
        public void WithNoLabelPrinter_TheLabelsGoToThePdfAtPathPDF_OrElseToANewFileOpenedInTheViewer()
        {
            // A fresh name in the temp folder, so the file checked is the one this test wrote.
            string definido = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            SemImpressoraDeEtiquetas(() =>
            {
                Impressao.PathPDF = definido;
                // Two copies of document 45's label go to the given path; two pages are expected
                // there, with the document number on the second.
                Impressao.ImprimirEtiquetaDocumento(new TB_DOCUMENTOS { CO_SEQ_DOCUMENTO = 45 }, 2, 1);

                // Only Win32Exception is caught, so any other failure of the print job still fails
                // the test.
                try { Impressao.ImprimirEtiquetaFila("FL12-3", 1); }
                catch (Win32Exception) { }
            });
            // Read after the printer selection has been restored; PathPDF now names the file
            // created for the queue label.
            string novo = Impressao.PathPDF;
            try
            {
                List<string> paginas = Paginas(definido);
                Assert.Equal(2, paginas.Count);
                Assert.Contains("(DC000000045-", paginas[1]);
                // Parsing the file name as a Guid shows the file was named after a new Guid. The
                // expected path shows it was written to the application's base directory, not the
                // temp folder.
                Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.Parse(Path.GetFileNameWithoutExtension(novo)) + ".pdf"), novo);
                // The queue label alone makes up the new file's single page.
                Assert.Contains("(FL12-3)", Paginas(novo).Single());
            }
            finally
            {
                File.Delete(definido);
                File.Delete(novo);
            }
        }

        [Fact]
        public void WithNoLabelPrinter_ABatchOfGroupingsGoesToOnePdf()
        {
            // Two Caixa groupings, numbered 1 and 2, are printed in one call, with most text
            // arguments null.
            var agrupadores = new[] { 1, 2 }.Select(i => new TB_AGRUPADOR { CO_SEQ_GRUPO = i, CO_TIPO_GRUPO = (byte)TipoAgrupador.Caixa }).ToList();
            Impressao.PathPDF = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            try
            {
                SemImpressoraDeEtiquetas(() => Impressao.ImprimirEtiquetaAgrupador(agrupadores, null, "Matriz", null, null));

                // One page per grouping in list order, all in the single file at PathPDF.
                List<string> paginas = Paginas(Impressao.PathPDF);
                Assert.Equal(2, paginas.Count);
                Assert.Contains("(" + agrupadores[0].NUMERO_FORMATADO + ")", paginas[0]);
                Assert.Contains("(" + agrupadores[1].NUMERO_FORMATADO + ")", paginas[1]);
            }
            finally
            {
                File.Delete(Impressao.PathPDF);
            }
        }
    }
}
