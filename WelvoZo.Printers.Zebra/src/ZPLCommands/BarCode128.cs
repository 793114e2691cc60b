/*
 * Renders a Code 128 barcode field as one block of text. The constructor fixes the output order by
 * listing the origin, the ^BY width command, itself, the data and a field separator. Run walks
 * that list, running each other command and appending its MeCommand, and formats itself in its own
 * slot. For example, origin (10,20), width 2, orientation N, height 100, flags Y,N,N, mode N and
 * data 123 give ^FO10,20^BY2^BCN,100,Y,N,N,N^FD123^FS.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class BarCode128 : ZPLCommand
    {
        #region [ Properties ]
        public FieldOrigin FieldOrigin
        {
            get;
            set;
        }

        public FieldData FieldData
        {
            get;
            set;
        }

        public BarCodeField BarCodeField
        {
            get;
            set;
        }

        public RotateOrientation RotateOrientation
        {
            get;
            set;
        }

        public Int32 Height
        {
            get;
            set;
        }

        public Active PrintInterpretationLine
        {
            get;
            set;
        }
        public Active PrintInterpretationLineAboveCode
        {
            get;
            set;
        }
        public Active UCCCheckDigit
        {
            get;
            set;
        }

        public BarCodeMode BarCodeMode
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        /// <summary>
        /// Run does not read the FieldOrigin, FieldData and BarCodeField properties. The output
        /// comes from the objects placed in Commands here, so replacing a property later does not
        /// change the text.
        /// </summary>
        public BarCode128(FieldOrigin fo, FieldData data, BarCodeField barCodeField, RotateOrientation orinentation,
            Int32 height, Active interpretationLine, Active interpretationLineAboveCode, Active checkDigit, BarCodeMode mode)
            : base("^BC")
        {
            this.FieldOrigin = fo;
            this.FieldData = data;
            this.BarCodeField = barCodeField;
            this.RotateOrientation = orinentation;
            this.Height = height;
            this.PrintInterpretationLine = interpretationLine;
            this.PrintInterpretationLineAboveCode = interpretationLineAboveCode;
            this.UCCCheckDigit = checkDigit;
            this.BarCodeMode = mode;

            this.Commands.Add(fo);
            this.Commands.Add(barCodeField);
            this.Commands.Add(this);
            this.Commands.Add(data);
            this.Commands.Add(new FieldSeparator());
        }
        #endregion

        #region [ Methods ]
        public override void Run()
        {
            foreach (var c in this.Commands)
            {
                // The test compares types, not references, so any item of class BarCode128 is
                // rendered with this instance's own text.
                if (c.GetType() != this.GetType())
                {
                    c.Run();
                    // Only the child's MeCommand is used, so commands wrapped inside a FieldData,
                    // and that FieldData's own ^FS, do not appear here.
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
            this.MeCommand = String.Format("{0}{1},{2},{3},{4},{5},{6}", this.commandName, this.RotateOrientation,
                this.Height, this.PrintInterpretationLine, this.PrintInterpretationLineAboveCode, this.UCCCheckDigit,
                this.BarCodeMode);
        }
        #endregion
    }
}
