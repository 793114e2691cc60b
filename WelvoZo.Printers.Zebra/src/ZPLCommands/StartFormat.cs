/*
 * Emits ^XA, which ZPLPrinter places first in its command list.
 */
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class StartFormat : ZPLSingleCommand
    {
        public StartFormat()
            :base("^XA")
        {
        }
    }
}
