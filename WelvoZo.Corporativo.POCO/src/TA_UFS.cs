/*
 * Holds one TA_UFS row: a string key, a name, and a collection of TA_CIDADE rows that is created
 * empty on first read.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO
{
	using System;
    using System.Collections.Generic;
    using WelvoZo.Util.Attributes;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Extensions;


    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TA_CIDADE))]
    public class TA_UFS
    {
        #region Primitive Properties

        /// <summary>
        /// The key is a string rather than a number, so it compares as text.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual string DS_UF
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_NOME
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TA_CIDADE> _tA_CIDADE;
        [DataMember]
        public virtual ICollection<TA_CIDADE> TA_CIDADE
        {
            // Never returns null: the first read stores a new empty List.
            get
            {
                if (_tA_CIDADE == null)
                {
                    _tA_CIDADE = new List<TA_CIDADE>();
                }
                return _tA_CIDADE;
            }
            set
            {
                // Assigning the same instance is skipped; assigning null is kept until the next
                // read swaps in an empty list.
                if (!ReferenceEquals(_tA_CIDADE, value))
                {
                    _tA_CIDADE = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
