/*
 * Builds an RFID ^RF command followed by its data and a field separator. The FieldData is held
 * only in Commands; Run runs it and appends its MeCommand, so any commands wrapped inside that
 * FieldData do not appear. With the defaults and data 0102 the output is ^RFW,H,0^FD0102^FS.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.RFIDCommands
{
    public class RWRFID : ZPLCommand
    {
        #region [ Properties ]
        public RFIDOperation RFIDOperation
        {
            get;
            set;
        }
        public RFIDType RFIDType
        {
            get;
            set;
        }
        public Int32 StartBlock
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public RWRFID(FieldData data, RFIDOperation operation = RFIDOperation.W, RFIDType type = RFIDType.H, Int32 startBlock = 0)
            :base ("^RF")
        {
            this.RFIDOperation = operation;
            this.RFIDType = type;
            this.StartBlock = startBlock;

            // This command goes first in the list, with no origin before it, and the list order is
            // the output order.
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
            // Operation and type are written by their enum names and StartBlock as a plain number,
            // with no range check.
            this.MeCommand = String.Format("{0}{1},{2},{3}", this.commandName, this.RFIDOperation, this.RFIDType, this.StartBlock);
        }
        #endregion
    }
}
