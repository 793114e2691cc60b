/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.Barcode
{
    public class Barcode
    {
        #region [ Constructors ]
        public Barcode()
        {}
        #endregion
    }
}
