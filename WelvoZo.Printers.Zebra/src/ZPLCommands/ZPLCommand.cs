/*
 * Base for single ZPL commands that stores the command name. Run validates before formatting, so a
 * failing check throws before Format runs.
 */
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class ZPLCommand : Command
    {
        #region [ Constructors ]
        public ZPLCommand()
        {
        }

        public ZPLCommand(string commandName)
        {
            this.commandName = commandName;
        }
        #endregion

        #region [ Methods ]
        public override void Run()
        {
            this.Validate();
            this.Format();
        }
        #endregion
    }
}
