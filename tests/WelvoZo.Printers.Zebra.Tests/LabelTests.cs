/*
 * Prints the business labels through a ZPLPrinter on the local listener and checks the ZPL that
 * arrives. The checks cover the frame and ^CI28 at the start, each field's position, block and
 * font, and the barcode, QR code and RFID write. Positions are fixed except where a longer text
 * needs more lines, which pushes the following fields down.
 */
using System;
using WelvoZo.Protocolo.Printers;
using Xunit;

namespace WelvoZo.Printers.Zebra.Tests
{
    public class LabelTests
    {
        [Fact]
        public void BoxLabelReachesThePrinterWithItsFields()
        {
            // The label is built over the printer the listener supplies, and ImprimirEtiqueta
            // sends it there.
            string zpl = PrinterListener.Receive(printer => new CaixaAdministrativa(printer)
            {
                NomeEmpresa = "Empresa X",
                NumeroCaixa = "000987",
                Unidade = "Filial Sul",
                Observacao = "Frágil",
                URL = "http://127.0.0.1/c/987",
                CO_SEQ = "987"
            }.ImprimirEtiqueta());

            Assert.StartsWith("^XA^CI28", zpl);
            Assert.EndsWith("^XZ", zpl);
            Assert.Contains("^FDEmpresa X^FS", zpl);
            Assert.Contains("^FDCaixa Administrativa^FS", zpl);
            Assert.Contains("^FO45,360^FB715,1,,L,^AFN,,^FDUnidade: Filial Sul^FS", zpl);
            Assert.Contains("^FO45,410^FB715,6,,L,^AFN,,^FDObservação: Frágil^FS", zpl);
            // NumeroCaixa is printed as a Code 128 barcode under the field origin, and the URL as
            // a QR code.
            Assert.Contains("^FO45,950^BY2^BCN,200,Y,Y,Y,A^FD000987^FS", zpl);
            Assert.Contains("^FO515,920^BQ,2,5^FDHA,http://127.0.0.1/c/987^FS", zpl);
            // The RFID tag is written with CA followed by CO_SEQ.
            Assert.Contains("^RS8^RFW,H,0^FDCA987^FS", zpl);
            // No product is set, and the box label prints no Produto line.
            Assert.DoesNotContain("Produto:", zpl);
        }

        [Fact]
        public void MicrofilmLabelReachesThePrinterWithItsFields()
        {
            string zpl = PrinterListener.Receive(printer => new Microfilme(printer)
            {
                NumeroFormatado = "00012345",
                NumeroMicrofilme = "12",
                Produto = "Cadastro",
                NomeEmpresa = "Empresa Y",
                Reducao = "24x",
                URL = "http://127.0.0.1/m/12"
            }.ImprimirEtiqueta());

            Assert.StartsWith("^XA^CI28", zpl);
            Assert.Contains("^FO0,185^FB750,1,,C,^AAN,30,^CWA,R:ARI000.FNT^FD00012345^FS", zpl);
            Assert.Contains("^FDNº Microfilme: 12^FS", zpl);
            Assert.Contains("^FDEmpresa: Empresa Y^FS", zpl);
            Assert.Contains("^FO30,390^FB750,1,,L,^AFN,,^FDRedução: 24x^FS", zpl);
            // Quantidade de Fotogramas was never set and is printed as 0.
            Assert.Contains("^FO30,440^FB750,1,,L,^AFN,,^FDQuantidade de Fotogramas: 0^FS", zpl);
            Assert.Contains("^FO30,950^BY2^BCN,200,Y,Y,Y,A^FD00012345^FS", zpl);
            Assert.Contains("^BQ,2,4^FDQA,http://127.0.0.1/m/12^FS", zpl);
            // The expected RFID data 000123 is the first six characters of NumeroFormatado.
            Assert.Contains("^RFW,H,0^FD000123^FS^XZ", zpl);
        }

        [Fact]
        public void LongerAdditionalInfoTakesMoreLinesAndMovesTheNextOneDown()
        {
            string zpl = PrinterListener.Receive(printer => new CaixaFisica(printer)
            {
                NumeroCaixa = "1",
                Unidade = new string('u', 36),
                Produto = new string('p', 75),
                TipoDocumento = new string('t', 100),
                Periodo = "2024"
            }.ImprimirEtiqueta());

            // The expected line counts grow with the text: 36, 75 and 100 characters take 2, 3 and
            // 4 lines. Each next field starts 30 dots per line of the previous block plus 20
            // further down: 360 + 2×30 + 20 = 440, 440 + 3×30 + 20 = 550, and 550 + 4×30 + 20 =
            // 690.
            Assert.Contains("^FO45,360^FB715,2,", zpl);
            Assert.Contains("^FO45,440^FB715,3,", zpl);
            Assert.Contains("^FO45,550^FB715,4,", zpl);
            Assert.Contains("^FO45,690^FB715,1,,L,^AFN,,^FDPeríodo: 2024^FS", zpl);
        }

        [Fact]
        public void MicrofilmNumberShorterThanTwoCharactersIsRefused()
        {
            // Port 9 must never be reached, so the length check has to throw before any connection
            // is attempted.
            var microfilme = new Microfilme(new ZPLPrinter("127.0.0.1", 9)) { NumeroFormatado = "1" };

            Assert.Throws<ArgumentOutOfRangeException>(() => microfilme.ImprimirEtiqueta());
        }
    }
}
