/*
 * Builds a ZPL box label from the public text properties and runs it on the ZPLPrinter passed to
 * the constructor. ImprimirEtiqueta calls PrepararCodigoZPL. PrepararCodigoZPL marks the printer
 * active and appends commands in print order. These are header texts and rules, a block of
 * optional labelled fields, a BarCode128 of NumeroCaixa, a QR code of URL, and an RFID write. It
 * then calls Run. The optional block is laid out by AddInfoAdicional, which reads and moves the
 * shared topDistance field. Set all properties before ImprimirEtiqueta, because their values are
 * read only while the commands are built.
 */
using WelvoZo.Printers.Zebra;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.RFIDCommands;
using WelvoZo.Protocolo.Printers.Enums;
using System;


namespace WelvoZo.Protocolo.Printers
{
    public class Caixa
    {
        public TipoCaixa TipoCaixa { get; set; }
        public string TipoCaixaDescricao { get; set; }
        public string NumeroCaixa { get; set; }
        public string DV { get; set; }
        public string NomeEmpresa { get; set; }
        public string Unidade { get; set; }
        public string Produto { get; set; }
        public string Periodo { get; set; }
        public string Conteudo { get; set; }
        public string Observacao { get; set; }
        public string TipoDocumento { get; set; }
        public string URL { get; set; }
        public string CO_SEQ { get; set; }

        /// <summary>
        /// Receives every command built in PrepararCodigoZPL; it is run at the end of that method.
        /// </summary>
        public ZPLPrinter ZPLPrinter;

        /// <summary>
        /// Y coordinate for the next additional-info line. AddInfoAdicional uses it as the field
        /// origin and then moves it down, so the order of its calls sets the vertical order.
        /// </summary>
        private int topDistance = 360;

        /// <summary>
        /// Base vertical step for a one-line entry; longer entries add 30, 60 or 90 on top of it.
        /// </summary>
        private int topDistanceSeed = 50;

        public Caixa(TipoCaixa tipoCaixa, ZPLPrinter zplPrinter)
        {
            this.TipoCaixa = tipoCaixa;
            this.ZPLPrinter = zplPrinter;
        }

        public void ImprimirEtiqueta()
        {
            PrepararCodigoZPL();
        }

        /// <summary>
        /// Fixed y coordinates 45, 100, 130, 200, 270 and 305 place the headers above the variable
        /// block, which starts at 360. The barcodes sit below the rule at 915.
        /// </summary>
        protected virtual void PrepararCodigoZPL()
        {
            this.ZPLPrinter.IsPrinterActive = true;

            this.ZPLPrinter.Commands.Add(new ChangeInternationalFont(InternationalFont.BR));

            this.ZPLPrinter.Commands.Add(new FieldData(this.NomeEmpresa,
              new FieldOrigin(15, 45),         // start where
              new FieldBlock(795, 1, null, TextAligment.C, null),// set texts parameters
              new ScalableFont(FontName.D, FontOrientation.N, 30, 15),// font configuration
              new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
              ));

            this.ZPLPrinter.Commands.Add(new GraphicBox(new FieldOrigin(15, 100), 795, 1, 1, LineColor.B, 0));

            this.ZPLPrinter.Commands.Add(new FieldData( this.TipoCaixaDescricao,
               new FieldOrigin(15, 130),         // start where
               new FieldBlock(795, 1, null, TextAligment.C, null),// set texts parameters
               new ScalableFont(FontName.D, FontOrientation.N, 30, 15),// font configuration
               new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
            ));

            this.ZPLPrinter.Commands.Add(new FieldData(this.NumeroCaixa,
               new FieldOrigin(15, 200),         // start where
               new FieldBlock(795, 1, null, TextAligment.C, null),// set texts parameters
               new ScalableFont(FontName.A, FontOrientation.N, 70, 100),// font configuration
               new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
            ));

            this.ZPLPrinter.Commands.Add(new GraphicBox(new FieldOrigin(15, 270), 795, 1, 1, LineColor.B, 0));


            this.ZPLPrinter.Commands.Add(new FieldData("Informações Adicionais",
               new FieldOrigin(45, 305),         // start where
               new FieldBlock(735, 1, null, TextAligment.L, null),// set texts parameters
               new ScalableFont(FontName.A, FontOrientation.N, 27, null),// font configuration
               new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
               ));


            this.AddInfoAdicional("Unidade:", this.Unidade);
            this.AddInfoAdicional("Produto:", this.Produto);
            this.AddInfoAdicional("Tipo Documento:", this.TipoDocumento);
            this.AddInfoAdicional("Período:", this.Periodo);
            this.AddInfoAdicional("Conteúdo:", this.Conteudo);
            // Observação starts from six lines instead of one, and the length checks in
            // AddInfoAdicional can still add up to three more.
            this.AddInfoAdicional("Observação:", this.Observacao, 6);

            this.ZPLPrinter.Commands.Add(new GraphicBox(new FieldOrigin(15, 915), 795, 1, 1, LineColor.B, 0));

            this.ZPLPrinter.Commands.Add(new BarCode128(new FieldOrigin(45, 950), new FieldData(this.NumeroCaixa), new BarCodeField(2), RotateOrientation.N, 200, Active.Y, Active.Y, Active.Y, BarCodeMode.A));

            this.ZPLPrinter.Commands.Add(new QRCodeBarCode(QRCodeModel.Enhanced, QRCodeMagnificationFactor.DPI500, new FieldOrigin(515, 920), new FieldDataQRCode(this.URL, QRCodeCorrectionLevel.H, QRCodeInputMode.A)));

            this.ZPLPrinter.Commands.Add(new RFIDSetup());

            // The RFID data is the enum member name followed by CO_SEQ. For example, TipoCaixa.CX
            // with CO_SEQ "123" gives "CX123", and a null CO_SEQ concatenates as empty.
            this.ZPLPrinter.Commands.Add(new RWRFID(new FieldData(this.TipoCaixa.ToString() + this.CO_SEQ)));

            // Run comes last, so every command above is already in the list when it runs.
            this.ZPLPrinter.Run();

        }

        /// <summary>
        /// Prints "txt data" at the current topDistance, with a line count grown by string length,
        /// then advances topDistance. Null or empty data adds no command and leaves topDistance
        /// unchanged.
        /// </summary>
        private void AddInfoAdicional(string txt, string data, int linhas = 1)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // Each threshold adds one line. Length 80 passes >35 and >=75 but not >=100, so
                // the default 1 becomes 3 lines.
                if (data.Length > 35)
                    linhas++;

                if (data.Length >= 75)
                    linhas++;

                if (data.Length >= 100)
                    linhas++;

                this.ZPLPrinter.Commands.Add(new FieldData(String.Format("{0} {1}", txt, data),
                    new FieldOrigin(45, topDistance),         // start where
                    new FieldBlock(715, linhas, null, TextAligment.L, null),// set texts parameters
                    new ScalableFont(FontName.F, FontOrientation.N, null, null)// font configuration
                    ));

                // The step uses the same thresholds. Length 80 moves down 50+60 = 110, length 36
                // moves 80, and length 35 moves only 50.
                if (data.Length >= 100)
                    topDistance += topDistanceSeed + 90;
                else if (data.Length >= 75)
                    topDistance += topDistanceSeed + 60;
                else if (data.Length > 35)
                    topDistance += topDistanceSeed + 30;
                else
                    topDistance += topDistanceSeed;
            }
        }
    }
}
