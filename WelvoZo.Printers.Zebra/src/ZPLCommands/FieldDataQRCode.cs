/*
 * Builds the ^FD field for a QR code, placing the correction level, the input mode and an optional
 * character mode in front of the data. It wraps that field with the commands passed before it and
 * a closing ^FS. Run works like FieldData's: each wrapped command is run and its MeCommand
 * appended, then this command's own text, then the separator.
 */
using System;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System.Collections.Generic;
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class FieldDataQRCode : ZPLCommand
    {
        protected String data;

        #region [ Properties ]
        public QRCodeCorrectionLevel QRCodeCorrectionLevel
        {
            get;
            set;
        }

        public QRCodeCharacterMode? QRCodeCharacterMode
        {
            get;
            set;
        }

        public QRCodeInputMode QRCodeInputMode
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public FieldDataQRCode(String data, QRCodeCorrectionLevel correctionLevel, QRCodeInputMode inputMode, QRCodeCharacterMode? characterMode = null, params ICommand[] commands)
            :base ("^FD")
        {
            this.QRCodeCorrectionLevel = correctionLevel;
            this.QRCodeCharacterMode = characterMode;
            this.QRCodeInputMode = inputMode;

            this.Commands.AddRange(commands);
            this.Commands.Add(this);
            this.Commands.Add(new FieldSeparator());
            this.data = data;
        }
        #endregion

        #region [ Methods ]
        public override void Run()
        {
            foreach (var c in this.Commands)
            {
                if (c.GetType() != this.GetType())
                {
                    c.Run();
                    this.zplCommand.Append(c.MeCommand);
                }

                else
                {
                    this.Format();
                    this.zplCommand.Append(this.MeCommand);
                }
            }
        }

        protected override void Format()
        {
            // The data follows the character mode with no separator. Level Q, mode A, no character
            // mode and data ABC give ^FDQA,ABC; adding character mode N gives ^FDQA,NABC.
            this.MeCommand = String.Format("{0}{1}{2},{3}{4}", this.commandName, this.QRCodeCorrectionLevel, this.QRCodeInputMode, this.QRCodeCharacterMode, this.data);
        }
        #endregion
    }
}
