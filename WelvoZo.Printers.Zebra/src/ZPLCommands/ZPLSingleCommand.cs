namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    /// <summary>
    /// Classe responsavel pela geração de comandos ZPL de comando único.</summary>
    public class ZPLSingleCommand : ZPLCommand
    {
        #region [ Constructors ]
        /// <summary>
        /// For commands with no parameters, whose whole text is the command name.
        /// </summary>
        public ZPLSingleCommand(string commandName)
            :base(commandName)
        {
        }
        #endregion

        #region [ Methods ]
        protected override void Format()
        {
            this.MeCommand = string.Format("{0}", this.commandName);
            // Also added to the accumulated output so ZPLCommand is filled after Run.
            this.zplCommand.Append(this.MeCommand);
        }
        #endregion
    }
}
