/*
 * Builds the ^FB text block command from a width, a line count and three optional values. It
 * inherits Run from ZPLCommand, so Validate and Format run in that order.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class FieldBlock : ZPLCommand
    {
        #region [ Properties ]
        public Int32 TextWidth
        {
            get;
            set;
        }

        public Int32 MaxLines
        {
            get;
            set;
        }

        public Int32? SpaceBetweenLines
        {
            get;
            set;
        }

        public TextAligment? TextAligment
        {
            get;
            set;
        }

        public Int32? Identity
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public FieldBlock(Int32 textWidth, Int32 maxLines, Int32? spaceLines = null, TextAligment? textAligment = null, Int32? identify = null)
            :base("^FB")
        {
            this.TextWidth = textWidth;
            this.MaxLines = maxLines;
            this.SpaceBetweenLines = spaceLines;
            this.TextAligment = textAligment;
            this.Identity = identify;
        }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// No checks are made; any width or line count, including zero or a negative number, is
        /// formatted as given.
        /// </summary>
        protected override void Validate()
        {
            return;
        }

        protected override void Format()
        {
            // A null optional value leaves its slot empty, so FieldBlock(400, 2) gives
            // ^FB400,2,,,. Spacing 0, alignment C and identity 0 give ^FB400,2,0,C,0.
            this.MeCommand = String.Format("{0}{1},{2},{3},{4},{5}", this.commandName, this.TextWidth, this.MaxLines, this.SpaceBetweenLines, this.TextAligment, this.Identity);
        }
        #endregion
    }
}
