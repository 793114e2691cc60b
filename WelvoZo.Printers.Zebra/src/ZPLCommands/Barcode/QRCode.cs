/*
 * Empty base class with no state; QRCodeCard derives from it.
 */
namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.Barcode
{
    public class QRCode
    {
        #region [ Constructors ]
        public QRCode()
        {}
        #endregion
    }
}
