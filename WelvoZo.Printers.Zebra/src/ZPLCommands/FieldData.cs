/*
 * Builds a ^FD field and wraps it with the commands that come before it and a closing ^FS. Run
 * walks the list in order, appending each wrapped command's MeCommand and then its own text. For
 * example, FieldData("Hi", new FieldOrigin(10,10)) yields ^FO10,10^FDHi^FS in its ZPLCommand.
 */
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class FieldData : ZPLCommand
    {
        protected String data;

        #region [ Constructors ]
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Data</param>
        /// <param name="commands">params of commands</param>
        public FieldData(String data, params ICommand[] commands)
            :base("^FD")
        {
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
                // Matching is by type, so a nested FieldData in the params list would be rendered
                // with this instance's data.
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
            this.MeCommand = String.Format("{0}{1}", this.commandName, this.data);
        }
        #endregion
    }
}
