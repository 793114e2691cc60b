/*
 * Builds a ZPL microfilm label from the public properties and runs it on the given ZPLPrinter.
 * ImprimirEtiqueta calls PrepararCodigoZPL, which marks the printer active and appends commands in
 * print order. These are a caption and rule, a centred NumeroFormatado, three fixed lines, a block
 * of optional labelled fields, a BarCode128 and a QR code, and an RFID write. It then calls Run.
 * AddInfoAdicional lays out the optional block through the shared topDistance field, which
 * PrepararCodigoZPL resets to 390 before the first call.
 */
using WelvoZo.Printers.Zebra;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.RFIDCommands;
using System;
using System.Collections.Generic;

namespace WelvoZo.Protocolo.Printers
{
    public class Microfilme
    {

        public string NumeroFormatado { get; set; }
        public string NumeroMicrofilme { get; set; }
        public string Produto { get; set; }
        public string NomeEmpresa { get; set; }
        public string Observacoes { get; set; }
        public string NumeroMaquina { get; set; }
        public string Reducao { get; set; }
        public string DataMicrofilmagem { get; set; }
        public string Exposicao { get; set; }
        public int QuantidadeFotogramas { get; set; }
        public string URL { get; set; }
        public string CO_SEQ { get; set; }

        /// <summary>
        /// Receives every command built in PrepararCodigoZPL; it is run at the end of that method.
        /// </summary>
        public ZPLPrinter ZPLPrinter;

        /// <summary>
        /// Y coordinate for the next additional-info line. PrepararCodigoZPL overwrites this
        /// initial value before AddInfoAdicional reads it.
        /// </summary>
        private int topDistance = 360;

        /// <summary>
        /// Base vertical step for a one-line entry; longer entries add 30, 60 or 90 on top of it.
        /// </summary>
        private int topDistanceSeed = 50;

        public Microfilme(ZPLPrinter zplPrinter)
        {
            this.ZPLPrinter = zplPrinter;
        }

        public void ImprimirEtiqueta()
        {
            PrepararCodigoZPL();
        }

        /// <summary>
        /// Fixed y coordinates 130 to 350 hold the caption, the number, the three fixed lines and
        /// the heading. The rule at 915 and the barcodes below it close the label.
        /// </summary>
        protected virtual void PrepararCodigoZPL()
        {
            this.ZPLPrinter.IsPrinterActive = true;

            this.ZPLPrinter.Commands.Add(new ChangeInternationalFont(InternationalFont.BR));

            this.ZPLPrinter.Commands.Add(new FieldData("Corte aqui",
              new FieldOrigin(0, 130),         // start where
              new FieldBlock(750, 1, null, TextAligment.C, null),// set texts parameters
              new ScalableFont(FontName.A, FontOrientation.N, 10, null),// font configuration
              new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
              ));

            this.ZPLPrinter.Commands.Add(new GraphicBox(new FieldOrigin(0, 155), 800, 1, 1, LineColor.B, 0));

            this.ZPLPrinter.Commands.Add(new FieldData(this.NumeroFormatado,
               new FieldOrigin(0, 185),         // start where
               new FieldBlock(750, 1, null, TextAligment.C, null),// set texts parameters
               new ScalableFont(FontName.A, FontOrientation.N, 30, null),// font configuration
               new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
            ));


            // Unlike the optional fields, these three lines print even when the value is null or
            // empty, because String.Format turns a null argument into an empty string. In that
            // case only the caption appears.
            this.ZPLPrinter.Commands.Add(new FieldData(String.Format("Nº Microfilme: {0}", this.NumeroMicrofilme),
                new FieldOrigin(28, 222),         // start where
                new FieldBlock(750, 1, 2, TextAligment.L, null),// set texts parameters
                new ScalableFont(FontName.F, FontOrientation.N, 27, null),// font configuration
                new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
                ));

            this.ZPLPrinter.Commands.Add(new FieldData(String.Format("Produto: {0}", this.Produto),
               new FieldOrigin(28, 254),         // start where
               new FieldBlock(750, 1, 2, TextAligment.L, null),// set texts parameters
               new ScalableFont(FontName.F, FontOrientation.N, 27, null),// font configuration
               new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
               ));

            this.ZPLPrinter.Commands.Add(new FieldData(String.Format("Empresa: {0}", this.NomeEmpresa),
              new FieldOrigin(28, 286),         // start where
              new FieldBlock(750, 1, 2, TextAligment.L, null),// set texts parameters
              new ScalableFont(FontName.F, FontOrientation.N, 27, null),// font configuration
              new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
              ));

            this.ZPLPrinter.Commands.Add(new GraphicBox(new FieldOrigin(0, 340), 800, 1, 1, LineColor.B, 0));

            this.ZPLPrinter.Commands.Add(new FieldData("Informações Adicionais:",
              new FieldOrigin(28, 350),         // start where
              new FieldBlock(750, 1, null, TextAligment.L, null),// set texts parameters
              new ScalableFont(FontName.A, FontOrientation.N, 27, null),// font configuration
              new FontIdentifier('A', FontDeviceStore.R, "ARI000.FNT")
              ));

            // Reset on every call, so the optional block always starts just below the heading at
            // 350. Repeated calls therefore lay out from the same point.
            this.topDistance = 390;
            this.AddInfoAdicional("Nº da Máquina:", this.NumeroMaquina);
            this.AddInfoAdicional("Redução:", this.Reducao);
            this.AddInfoAdicional("Data da Microfilmagem:", this.DataMicrofilmagem);
            this.AddInfoAdicional("Exposição:", this.Exposicao);
            // An int always formats to a non-empty string, so this line always prints. It shows
            // "0" when the count is unset.
            this.AddInfoAdicional("Quantidade de Fotogramas:", QuantidadeFotogramas.ToString());
            // Observações starts from the default single line, so at most three extra lines are
            // added for long text.
            this.AddInfoAdicional("Observações:", this.Observacoes);

            this.ZPLPrinter.Commands.Add(new GraphicBox(new FieldOrigin(0, 915), 800, 1, 1, LineColor.B, 0));

            this.ZPLPrinter.Commands.Add(new BarCode128(new FieldOrigin(30, 950), new FieldData(this.NumeroFormatado), new BarCodeField(2), RotateOrientation.N, 200, Active.Y, Active.Y, Active.Y, BarCodeMode.A));
            
            this.ZPLPrinter.Commands.Add(new QRCodeBarCode(QRCodeModel.Enhanced, QRCodeMagnificationFactor.DPI400, new FieldOrigin(550, 945), new FieldDataQRCode(this.URL, QRCodeCorrectionLevel.Q, QRCodeInputMode.A)));

            this.ZPLPrinter.Commands.Add(new RFIDSetup());

            // Drops the last two characters to form the tag data, so "ABC12" becomes "ABC". A
            // string shorter than two characters throws ArgumentOutOfRangeException, and a null
            // one throws NullReferenceException.
            String conteudoTag = this.NumeroFormatado.Remove(this.NumeroFormatado.Length - 2, 2);
            
            this.ZPLPrinter.Commands.Add(new RWRFID(new FieldData(conteudoTag), RFIDOperation.W, RFIDType.H, 0));

            // Run comes last, so every command above is already in the list when it runs.
            this.ZPLPrinter.Run();

        }

        /// <summary>
        /// Prints "txt data" at x 30 and the current topDistance in a 750-wide block, with a line
        /// count grown by length. It then advances topDistance. Null or empty data adds nothing and
        /// leaves topDistance unchanged.
        /// </summary>
        private void AddInfoAdicional(string txt, string data, int linhas = 1)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // Each threshold adds one line. Length 100 passes all three, so the default 1
                // becomes 4 lines.
                if (data.Length > 35)
                    linhas++;

                if (data.Length >= 75)
                    linhas++;

                if (data.Length >= 100)
                    linhas++;

                this.ZPLPrinter.Commands.Add(new FieldData(String.Format("{0} {1}", txt, data),
                    new FieldOrigin(30, topDistance),         // start where
                    new FieldBlock(750, linhas, null, TextAligment.L, null),// set texts parameters
                    new ScalableFont(FontName.F, FontOrientation.N, null, null)// font configuration
                    ));
                // The step uses the same thresholds. From 390, a 100-character entry moves the
                // next field to 390+50+90 = 530, while a short one moves it only to 440.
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
