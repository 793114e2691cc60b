/*
 * Builds vCard 4.0 contact text from the card fields inherited from QRCodeCard, one property per
 * entry, for use as QR code content.
 */
using System.Text;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.Barcode
{
    public class VCard : QRCodeCard
    {
        #region [ Constructors ]
        /// <summary>
        /// Constructor
        /// </summary>
        public VCard()
        {}
        #endregion

        #region [ Methods ]
        /// <overloadaverride>Contact Card</overloadaverride>
        public override string ToString()
        {
            // Entries are separated by CRLF line breaks. A null property formats as empty.
            StringBuilder sb = new StringBuilder();
            sb.Append("BEGIN:VCARD\r\n");
            sb.Append("VERSION:4.0\r\n");
            // N lists Sobrenome before Nome, split by a semicolon, while FN joins Nome then
            // Sobrenome with a space: Nome "A" and Sobrenome "B" give "N:B;A" and "FN:A B".
            sb.AppendFormat("N:{0};{1}\r\n", this.Sobrenome, this.Nome);
            sb.AppendFormat("FN:{0} {1}\r\n",this.Nome, this.Sobrenome);
            sb.AppendFormat("ORG:{0}\r\n", this.Empresa);
            sb.AppendFormat("TITLE:{0}\r\n", this.Cargo);
            sb.AppendFormat("TEL;TYPE=work;VALUE=uri:tel:{0}\r\n", this.TelefoneFormated);
            // Endereco fills both the quoted LABEL parameter and the third ADR component.
            sb.AppendFormat("ADR;TYPE=work;LABEL=\"{0}\":;;{0};;;;\r\n", this.Endereco);
            sb.AppendFormat("EMAIL:{0}\r\n", this.Email);
            // The last entry has no trailing CRLF.
            sb.Append("END:VCARD");

            return sb.ToString();
        }
        #endregion
    }
}
