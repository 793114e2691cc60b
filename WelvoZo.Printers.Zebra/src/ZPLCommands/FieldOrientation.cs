/*
 * Builds ^FW followed by the orientation letter, so R gives ^FWR. Format only sets MeCommand and
 * leaves the builder empty, so the text appears only where a containing command's Run appends
 * MeCommand.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class FieldOrientation : ZPLCommand
    {
        #region [ Propertites ]
        public RotateOrientation RotateOrientation
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public FieldOrientation(RotateOrientation orientation)
            :base("^FW")
        {
            this.RotateOrientation = orientation;
        }
        #endregion

        #region [ Methods ]
        protected override void Format()
        {
            this.MeCommand = String.Format("{0}{1}", this.commandName, this.RotateOrientation.ToString());
        }
        #endregion
    }
}
