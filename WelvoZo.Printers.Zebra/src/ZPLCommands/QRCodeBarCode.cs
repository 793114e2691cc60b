/*
 * Renders a QR code as the origin, then the ^BQ command with model and magnification as numbers,
 * then the field data. For each child, Run decides whether to take the whole builder text or just
 * MeCommand. This lets composite children such as FieldDataQRCode keep their wrapped commands and
 * closing ^FS.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class QRCodeBarCode : ZPLCommand
    {
        #region [ Properties ]
        public QRCodeModel QRCodeModel
        {
            get;
            set;
        }

        public QRCodeMagnificationFactor QRCodeMagnificationFactor
        {
            get;
            set;
        }

        public FieldOrigin FieldOrigin
        {
            get;
            set;
        }

        public FieldDataQRCode FieldDataQRCode
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public QRCodeBarCode(QRCodeModel model, QRCodeMagnificationFactor magnification, FieldOrigin origin, FieldDataQRCode fdQRCode)
            : base("^BQ")
        {
            this.QRCodeModel = model;
            this.QRCodeMagnificationFactor = magnification;
            this.FieldOrigin = origin;
            this.FieldDataQRCode = fdQRCode;

            this.Commands.Add(origin);
            this.Commands.Add(this);
            this.Commands.Add(fdQRCode);
        }

        /// <summary>
        /// Model and magnification are not set here and stay 0, a value neither enum names. This
        /// gives ^BQ,0,0 unless the properties are assigned before Run.
        /// </summary>
        public QRCodeBarCode(params ICommand[] commands)
            : base("^BQ")
        {
            this.Commands.AddRange(commands);
            this.Commands.Add(this);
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
                    // The longer text wins. A simple child such as FieldOrigin has an empty
                    // builder, so its MeCommand is used. FieldDataQRCode's builder holds
                    // ^FDQA,ABC^FS, which is longer than ^FDQA,ABC, so its builder is used.
                    if (c.MeCommand.Length < c.ZPLCommand.Length)
                    {
                        this.zplCommand.Append(c.ZPLCommand);
                    }
                    else
                    {
                        this.zplCommand.Append(c.MeCommand);
                    }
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
            // Enhanced with DPI200 gives ^BQ,2,2; the comma right after ^BQ leaves the first slot
            // empty.
            this.MeCommand = String.Format("{0},{1},{2}", this.commandName, (int)this.QRCodeModel, (int)this.QRCodeMagnificationFactor);
        }
        #endregion
        
    }
}
