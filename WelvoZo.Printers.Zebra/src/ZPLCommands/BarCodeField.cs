/*
 * Builds the ^BY command from a width and two optional values. It inherits Run from ZPLCommand,
 * which validates and then formats.
 */
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class BarCodeField : ZPLCommand
    {
        #region [ Properties ]
        public Int32? Width
        {
            get;
            private set;
        }

        public Int32? WideBar
        {
            get;
            private set;
        }

        public Int32? Height
        {
            get;
            private set;
        }
        #endregion

        #region [ Constructors ]
        public BarCodeField(Int32 width, Int32? widebar = null, Int32? height = null)
            :base("^BY")
        {
            this.Width = width;
            this.WideBar = widebar;
            this.Height = height;
        }
        #endregion

        #region [ Methods ]
        protected override void Validate()
        {
            // Width comes from a non-null Int32, so it always has a value. Zero or a negative
            // width stops the run with ArgumentOutOfRangeException.
            if (this.Width <= 0)
            {
                throw new ArgumentOutOfRangeException("BarCodeField.Width");
            }
        }

        protected override void Format()
        {
            // With both optional values null the output is just the width, e.g. ^BY2. If either is
            // set, both slots are written and a null one stays empty: width 2 with widebar 3 gives
            // ^BY2,3,.
            if (!this.WideBar.HasValue && !this.Height.HasValue)
            {
                this.MeCommand = String.Format("{0}{1}", this.commandName, this.Width);
            }
            else
            {
                this.MeCommand = String.Format("{0}{1},{2},{3}", this.commandName, this.Width, this.WideBar, this.Height);
            }
        }
        #endregion
    }
}
