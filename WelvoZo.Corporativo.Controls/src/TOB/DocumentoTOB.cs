/*
 * Holds a document's intake fields and reports their validation errors to WPF bindings through
 * IDataErrorInfo. Enterprise Library validator attributes on each property define the rules. Both
 * Error and the indexer validate the whole object again on every read, so their results always
 * reflect the current values.
 */
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace WelvoZo.Corporativo.Controls.TOB
{
    public class DocumentoTOB : IDataErrorInfo
    {        
        private short? _coEmpresa;
        private string _produto;
        private string _documento;
        private string _especie;
        private string _dtAutenticacao;

        [NotNullValidator()]
        public short? CoEmpresa
        {
            get { return _coEmpresa; }
            set { _coEmpresa = value; }
        }

        /// <summary>
        /// Required and at most 5 characters; for example, "ABCDEF" fails, and its message is what
        /// this["Produto"] returns.
        /// </summary>
        [NotNullValidator()]
        [StringLengthValidator(5)]
        public string Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }
        
        [StringLengthValidator(4)]
        public string Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        
        [StringLengthValidator(2)]
        public string Especie
        {
            get { return _especie; }
            set { _especie = value; }
        }

        [StringLengthValidator(10)]
        public string DtAutenticacao
        {
            get { return _dtAutenticacao; }
            set { _dtAutenticacao = value; }
        }


        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();
                // iterate over all of the properties 
                // of this object
                ValidationResults results = Validation.ValidateFromAttributes<DocumentoTOB>(this);
                // iterate over the validation errors, and 
                // append their messages to the error message
                foreach (ValidationResult result in results)
                {
                    // One message per line; an object with no failures yields an empty string.
                    error.AppendLine(result.Message);
                }

                return error.ToString();
            }
        }

        /// <summary>
        /// Uses Validate rather than ValidateFromAttributes, so rules from configuration apply here
        /// too, unlike in Error; only the first failure whose Key matches the property name is
        /// returned.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                //Here we specifically retrieve the validation result that refer to
                //the property specified in columnName
                ValidationResults results = Validation.Validate<DocumentoTOB>(this);
                foreach (ValidationResult result in results)
                {
                    if (result.Key == columnName)
                    {
                        return result.Message;
                    }
                }

                return string.Empty;
            }
        }

        #endregion
    }
}
