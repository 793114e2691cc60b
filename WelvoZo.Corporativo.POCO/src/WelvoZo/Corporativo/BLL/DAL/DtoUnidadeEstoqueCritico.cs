/*
 * Carries one critical-stock row per unit across data-contract serialization and reports
 * validation problems through IDataErrorInfo, so bound views can show them. Both error members
 * rerun Enterprise Library attribute validation on every read and keep no cached state; Minimo is
 * the only property with a rule.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace WelvoZo.Corporativo.BLL.DAL
{
    [DataContract]
    public class DtoUnidadeEstoqueCritico : IDataErrorInfo
    {

        [DataMember]
        public string NomeEmpresa { get; set; }

        [DataMember]
        public string NomeUnidade { get; set; }

        [DataMember]
        public string NomeSetor { get; set; }

        [DataMember]
        public int Disponiveis { get; set; }

        /// <summary>
        /// Accepts 0 up to int.MaxValue minus one: -1 fails, and so does int.MaxValue, because the
        /// upper bound is exclusive.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Exclusive,
           MessageTemplate = "Valor inválido.")]
        [DataMember]
        public int Minimo { get; set; }

        [DataMember]
        public int Media { get; set; }

        [DataMember]
        public int Solicitacoes { get; set; }

        [DataMember]
        public int LotesNecessarios { get; set; }

        [DataMember]
        public short CodUnidade { get; set; }

        /// <summary>
        /// Joins every failure message, one per line; returns an empty string when validation
        /// passes.
        /// </summary>
        public string Error
        {
            get
            {
                Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults validationResults = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.ValidateFromAttributes(this);
                StringBuilder s = new StringBuilder();
                foreach (Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult msg in validationResults)
                {
                    s.AppendLine(msg.Message);
                }
                return s.ToString();
            }
        }

        /// <summary>
        /// Returns the message of the first result whose Key equals columnName, or an empty string
        /// when none matches.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults validationResults = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.ValidateFromAttributes(this);
                foreach (Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult msg in validationResults)
                {
                    if (msg.Key == columnName) return msg.Message;
                }
                return string.Empty;
            }
        }
    }
}
