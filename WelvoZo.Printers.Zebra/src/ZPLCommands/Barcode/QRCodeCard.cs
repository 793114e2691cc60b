/*
 * Abstract holder of plain string contact fields that card formats such as MeCard read in their
 * ToString. The values are neither validated nor formatted.
 */
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.Barcode
{
    public abstract class QRCodeCard : QRCode
    {
        #region [ Constructors ]
        protected QRCodeCard()
        { }
        #endregion

        /// <summary>
        /// Primeiro nome
        /// </summary>
        public String Nome
        {
            get;
            set;
        }

        /// <summary>
        /// Sobrenome
        /// </summary>
        public String Sobrenome
        {
            get;
            set;
        }

        /// <summary>
        /// E-mail
        /// </summary>
        public String Email
        {
            get;
            set;
        }

        /// <summary>
        /// Telefone
        /// </summary>
        public String Telefone
        {
            get;
            set;
        }

        /// <summary>
        /// Returns Telefone unchanged, with no formatting applied; null stays null.
        /// </summary>
        public String TelefoneFormated
        {
            get
            {
                return this.Telefone;
            }
        }

        /// <summary>
        /// Endereco
        /// </summary>
        public String Endereco
        {
            get;
            set;
        }

        /// <summary>
        /// URL
        /// </summary>
        public String URL
        {
            get;
            set;
        }

        /// <summary>
        /// Cargo and Empresa are stored but MeCard.ToString does not read them.
        /// </summary>
        public String Cargo
        {
            get;
            set;
        }

        public String Empresa
        {
            get;
            set;
        }
    }
}
