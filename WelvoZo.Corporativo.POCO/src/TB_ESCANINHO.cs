/*
 * Holds a TB_ESCANINHO record as a serializable data class with a short key, a text field and the
 * TB_EMPRESTIMO records that refer to it. The collection starts as an empty list on first read.
 * Nothing here keeps it in step with TB_EMPRESTIMO.CO_ESCANINHO on the other side.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    using System.Runtime.Serialization.Json;
    using System.Data.Common;
    using System.Data.Common.CommandTrees;
    using System.Data.Metadata.Edm;
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using WelvoZo.Util.Attributes;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    [Serializable()]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_EMPRESTIMO))]
    public class TB_ESCANINHO
    {

        #region Primitive Properties

        /// <summary>
        /// This is a short, the type that TB_EMPRESTIMO.CO_ESCANINHO wraps in Nullable, so the two
        /// compare directly in that class's key setter.
        /// </summary>
        [PrimaryKey()]
        [DataMember()]
        public virtual short CO_SEQ_ESCANINHO
        {
            get;
            set;
        }

        [DataMember()]
        public virtual string DS_ESCANINHO
        {
            get;
            set;
        }


        #endregion

        #region Navigation Properties
    
        private ICollection<TB_EMPRESTIMO> _tB_EMPRESTIMO;
        [DataMember()]
        public virtual ICollection<TB_EMPRESTIMO> TB_EMPRESTIMO
        {
            get
            {
                // The getter never returns null: a missing or nulled list is replaced by a new
                // empty List on read.
                if (_tB_EMPRESTIMO == null)
                {
                    _tB_EMPRESTIMO = new List<TB_EMPRESTIMO>();
                }
                return _tB_EMPRESTIMO;
            }
            set
            {
                // Passing the same instance is a no-op. Any other value, including null, replaces
                // the list as is.
                if (!ReferenceEquals(_tB_EMPRESTIMO, value))
                {
                    _tB_EMPRESTIMO = value;
                }
            }
        }

        #endregion

    }

}

#pragma warning restore 1591
