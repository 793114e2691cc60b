/*
 * Formats the contact fields inherited from QRCodeCard as MECARD text, with the surname before the
 * first name in N. Null fields come out empty, and Cargo, Empresa and TelefoneFormated are not
 * used.
 */
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.Barcode
{
    public class MeCard : QRCodeCard
    {
        #region [ Constructors ]
        /// <summary>
        /// Constructor
        /// </summary>
        public MeCard()
        { }
        #endregion

        #region [ Methods ]
        public override string ToString()
        {
            return 
                String.Format("MECARD:N:{0},{1};TEL:{2};EMAIL:{3};ADR:{4};URL:{5};", this.Sobrenome, this.Nome,
                this.Telefone, this.Email, this.Endereco, this.URL);
        }
        #endregion
    }
}
