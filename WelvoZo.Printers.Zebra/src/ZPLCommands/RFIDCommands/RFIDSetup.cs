/*
 * Builds ^RS from the numeric value of the tag type: the default EPC_Class_1_Gen_2 gives ^RS8 and
 * None gives ^RS0.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.RFIDCommands
{
    public class RFIDSetup : ZPLCommand
    {
        #region [ Properties ]
        public RFIDTagType TagType
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public RFIDSetup(RFIDTagType tagType = RFIDTagType.EPC_Class_1_Gen_2)
            :base ("^RS")
        {
            TagType = tagType;
        }
        #endregion

        #region [ Methods ]
        protected override void Validate()
        {
        }

        protected override void Format()
        {
            this.MeCommand = String.Format("{0}{1}", this.commandName, (int)this.TagType);
            // Format also appends to the builder, so the text appears when ZPLPrinter runs this
            // command directly. Each Run adds another copy.
            this.zplCommand.Append(this.MeCommand);
        }
        #endregion
    }
}
