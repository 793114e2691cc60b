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
            // Entries are joined with no separator between them. A null property formats as empty.
            StringBuilder sb = new StringBuilder();
            sb.Append("BEGIN:VCARD");
            sb.Append("VERSION:4.0");
            sb.AppendFormat("N:{0};{1}", this.Sobrenome, this.Nome);
            sb.AppendFormat("FN:{0} {1}",this.Nome, this.Sobrenome);
            sb.AppendFormat("ORG:{0}", this.Empresa);
            sb.AppendFormat("TITLE:{0}", this.Cargo);
            sb.AppendFormat("TEL;TYPE=work;VALUE=uri:tel:{0}", this.TelefoneFormated);
            sb.AppendFormat("ADR;TYPE=work;LABEL=\"{0}", this.Endereco);
            sb.AppendFormat("EMAIL:{0}", this.Email);
            sb.Append("END:VCARD");

            return sb.ToString();
        }
        #endregion
    }
}
