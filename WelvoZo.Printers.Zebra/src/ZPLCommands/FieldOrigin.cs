/*
 * Builds the ^FO position command, which several composite commands place first in their lists.
 */
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class FieldOrigin : ZPLCommand
    {
        #region [ Properties ]
        public Int32 X
        {
            get;
            private set;
        }

        public Int32 Y
        {
            get;
            private set;
        }
        #endregion

        #region [ Contructors ]
        public FieldOrigin(Int32 x, Int32 y)
            : base("^FO")
        {
            this.X = x;
            this.Y = y;
        }
        #endregion

        #region [ Methods ]
        protected override void Validate()
        {
            // Both coordinates must lie in 0..32000 inclusive: 32000 passes, while 32001 or -1
            // throws ArgumentOutOfRangeException naming the axis. Because Run validates before
            // Format, no text is produced when a check fails.
            if (this.X < 0 || this.X > 32000)
            {
                throw new ArgumentOutOfRangeException("FieldOrigin.X");
            }

            if (this.Y < 0 || this.Y > 32000)
            {
                throw new ArgumentOutOfRangeException("FieldOrigin.Y");
            }
        }

        protected override void Format()
        {
            // For example, X 10 and Y 20 give ^FO10,20.
            this.MeCommand = String.Format("{0}{1},{2}", this.commandName, this.X, this.Y);
        }
        #endregion

    }
}
