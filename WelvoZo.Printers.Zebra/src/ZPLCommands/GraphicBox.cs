/*
 * Draws a box. The constructor lists the origin, itself and a field separator, and Run renders
 * them into the builder in that order. Child commands are run, which validates the origin, but
 * this command's own text comes only from Format, with no Validate call. GraphicBox(new
 * FieldOrigin(0,0), 300, 100, 3, LineColor.B, 0) yields ^FO0,0^GB300,100,3,B,0^FS.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class GraphicBox : ZPLCommand
    {
        #region [ Properties ]
        public FieldOrigin FieldOrigin
        {
            get;
            set;
        }

        public Int32 Width
        {
            get;
            set;
        }

        public Int32 Height
        {
            get;
            set;
        }

        public Int32 BorderThinckness
        {
            get;
            set;
        }

        public LineColor LineColor
        {
            get;
            set;
        }

        public Int32 CornerRound
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public GraphicBox(FieldOrigin fo, Int32 width, Int32 height, Int32 border, LineColor lineColor, Int32 cornerRound)
            : base("^GB")
        {
            this.FieldOrigin = fo;
            this.Width = width;
            this.Height = height;
            this.BorderThinckness = border;
            this.LineColor = lineColor;
            this.CornerRound = cornerRound;

            // Run reads this list, not the FieldOrigin property, so assigning a new origin later
            // leaves the output unchanged.
            this.Commands.Add(fo);
            this.Commands.Add(this);
            this.Commands.Add(new FieldSeparator());
        }
        #endregion

        #region [ Methods ]
        public override void Run()
        {
            foreach(var c in this.Commands)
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
            // LineColor is written by its enum name, B or W. The integers are written as given,
            // with no range check.
            this.MeCommand = String.Format("{0}{1},{2},{3},{4},{5}", this.commandName, this.Width, this.Height, this.BorderThinckness, this.LineColor, this.CornerRound);
        }
        #endregion
    }
}
