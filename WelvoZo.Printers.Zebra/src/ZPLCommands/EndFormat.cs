/*
 * Emits ^XZ, the terminator that ZPLPrinter.Run adds last.
 */
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class EndFormat : ZPLSingleCommand
    {
        public EndFormat()
            :base("^XZ")
        {
        }
    }
}
