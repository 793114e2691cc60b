namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    /// <summary>
    /// Todo campo nova deve ser iniciado depois do comando de ^FS
    /// </summary>
    public class FieldSeparator : ZPLSingleCommand
    {
        /// <summary>
        /// Writes "^FS".
        /// </summary>
        public FieldSeparator()
            :base("^FS")
        {
        }
    }
}
