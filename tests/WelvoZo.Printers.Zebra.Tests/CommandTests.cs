/*
 * Checks ZPL command text: single commands through Text, and whole labels through a ZPLPrinter
 * pointed at a local listener that takes the printer's place. The expected strings pin each
 * command's prefix, field order and empty slots. The printer tests fix how Run frames a label with
 * ^XA and ^XZ, what it refuses before connecting, and what it keeps for the next label.
 */
using System;
using System.Net.Sockets;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Barcode;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.RFIDCommands;
using Xunit;

// The listeners of these tests take their labels one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelvoZo.Printers.Zebra.Tests
{
    public class CommandTests
    {
        // A simple command keeps its text in MeCommand; a composite one gathers it in ZPLCommand.
        private static string Text(ICommand command, bool composite = false)
        {
            // Run builds the text that is read next.
            command.Run();
            return composite ? command.ZPLCommand : command.MeCommand;
        }

        [Fact]
        public void PrinterSendsTheCommandsInTheOrderTheyWereAdded()
        {
            var card = new MeCard { Nome = "Ana", Sobrenome = "Silva", Telefone = "5511", Email = "ana@x" };

            // The printer gets a free local port, and the job runs to its end before the one label
            // it sent is read.
            string zpl = PrinterListener.Receive(printer =>
            {
                printer.Commands.Add(new FieldData("Olá", new FieldOrigin(10, 20), new ScalableFont(FontName.D, FontOrientation.R, 30, 20)));
                printer.Commands.Add(new GraphicBox(new FieldOrigin(5, 5), 200, 100, 3, LineColor.W, 2));
                printer.Commands.Add(new QRCodeBarCode(QRCodeModel.Original, QRCodeMagnificationFactor.DPI300, new FieldOrigin(1, 2),
                    new FieldDataQRCode(card.ToString(), QRCodeCorrectionLevel.M, QRCodeInputMode.M, QRCodeCharacterMode.A)));
                printer.Commands.Add(new RFIDSetup(RFIDTagType.EPC_Class_1_96bit));
                printer.Commands.Add(new RWRFID(new FieldData("ABCD"), RFIDOperation.R, RFIDType.E, 2));
                printer.Run();
            });

            // Commands appear between ^XA and ^XZ in the order added. The QR data is the MeCard
            // text, with its empty ADR and URL entries kept.
            Assert.Equal("^XA^FO10,20^ADR,30,20^FDOlá^FS^FO5,5^GB200,100,3,W,2^FS"
                + "^FO1,2^BQ,1,3^FDMM,AMECARD:N:Silva,Ana;TEL:5511;EMAIL:ana@x;ADR:;URL:;^FS"
                + "^RS4^RFR,E,2^FDABCD^FS^XZ", zpl);
        }

        [Fact]
        public void SecondRunSendsOnlyTheNextLabel()
        {
            // Port 0 picks a free port, and two labels are expected, one per Run.
            var labels = PrinterListener.Receive(0, 2, port =>
            {
                var printer = new ZPLPrinter("127.0.0.1", port);
                printer.Commands.Add(new ChangeInternationalFont(InternationalFont.US2));
                printer.Run();
                printer.Commands.Add(new ChangeInternationalFont(InternationalFont.BR));
                printer.Run();
            });

            // The second label holds only the command added after the first Run, so Run leaves no
            // earlier command behind for the next label.
            Assert.Equal(new[] { "^XA^CI1^XZ", "^XA^CI28^XZ" }, labels);
        }

        [Theory]
        [InlineData("", 9100)]
        [InlineData("127.0.0.1", 0)]
        public void PrinterRefusesEmptyAddressOrPortZero(string address, int port)
        {
            var printer = new ZPLPrinter(address, port);

            // An empty address or port 0 is refused before any label text is built, so ZPLCommand
            // stays empty.
            Assert.Throws<ArgumentNullException>(() => printer.Run());
            Assert.Equal(0, printer.ZPLCommand.Length);
        }

        [Fact]
        public void InactivePrinterKeepsTheLabelWithoutSending()
        {
            // Port 1 is never contacted, because with the printer inactive Run only builds the
            // label.
            var printer = new ZPLPrinter("127.0.0.1", 1) { IsPrinterActive = false };
            printer.Commands.Add(new ChangeInternationalFont(InternationalFont.US2));

            printer.Run();

            Assert.Equal("^XA^CI1^XZ", printer.ZPLCommand.ToString());
        }

        [Fact]
        public void PrinterThatCannotBeReachedRaisesSocketException()
        {
            // Starting and stopping a listener on port 0 yields a local port that nothing listens
            // on, so the connection is refused.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.Throws<SocketException>(() => new ZPLPrinter("127.0.0.1", port).Run());
        }

        [Theory]
        [InlineData(-1, 0)]
        [InlineData(0, 32001)]
        public void FieldOriginOutsideZeroTo32000IsRefused(int x, int y)
        {
            // Both coordinates must lie from 0 to 32000 inclusive, so -1 and 32001 are refused and
            // 32000 is accepted.
            Assert.Throws<ArgumentOutOfRangeException>(() => new FieldOrigin(x, y).Run());
            Assert.Equal("^FO32000,0", Text(new FieldOrigin(32000, 0)));
        }

        [Fact]
        public void BarCodeFieldUsesShortFormOnlyWithoutWideBarAndHeight()
        {
            // Width alone gives the short form. A height with no wide-bar ratio keeps an empty
            // slot between them, and width 0 is out of range.
            Assert.Equal("^BY2", Text(new BarCodeField(2)));
            Assert.Equal("^BY2,,50", Text(new BarCodeField(2, null, 50)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new BarCodeField(0).Run());
        }

        [Fact]
        public void FontIdentifierNeedsUpperCaseFntExtension()
        {
            // The font file name must end in .FNT in upper case, and the lower-case .fnt is
            // refused.
            Assert.Equal("^CWa,E:AAA.FNT", Text(new FontIdentifier('a', FontDeviceStore.E, "AAA.FNT")));
            Assert.Throws<ArgumentException>(() => new FontIdentifier('a', FontDeviceStore.E, "AAA.fnt").Run());
        }

        [Fact]
        public void OptionalValuesLeaveTheirPlaceEmpty()
        {
            // Unset optional values still leave their commas, so FieldBlock with width 400 and 3
            // lines ends in three empty slots.
            Assert.Equal("^FB400,3,,,", Text(new FieldBlock(400, 3)));
            Assert.Equal("^AOB,,", Text(new ScalableFont(FontName.O, FontOrientation.B, null, null)));
            Assert.Equal("^FWI", Text(new FieldOrientation(RotateOrientation.I)));
            // QR field data is composite, so its text is read from ZPLCommand. The correction and
            // input letters come right after ^FD, before the comma and the data.
            Assert.Equal("^FDHA,123^FS", Text(new FieldDataQRCode("123", QRCodeCorrectionLevel.H, QRCodeInputMode.A), true));
        }

        [Fact]
        public void VCardPutsEachEntryOnItsOwnLine()
        {
            var card = new VCard { Nome = "Ana", Sobrenome = "Silva", Empresa = "X", Cargo = "Dev", Telefone = "55", Endereco = "Rua", Email = "a@x" };

            // Entries are joined by CRLF, with none after END:VCARD.
            Assert.Equal("BEGIN:VCARD\r\nVERSION:4.0\r\nN:Silva;Ana\r\nFN:Ana Silva\r\nORG:X\r\nTITLE:Dev\r\n"
                + "TEL;TYPE=work;VALUE=uri:tel:55\r\nADR;TYPE=work;LABEL=\"Rua\":;;Rua;;;;\r\nEMAIL:a@x\r\nEND:VCARD", card.ToString());
        }
    }
}
