/*
 * Holds one TA_TIPO_PRODUTO row for data-contract serialization: a byte key, a type name, a
 * details text, and a collection of TB_PRODUTO rows that is created empty on first read.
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
    [KnownType(typeof(TB_PRODUTO))]
    public class TA_TIPO_PRODUTO
    {
        #region Primitive Properties

        /// <summary>
        /// A byte key allows values from 0 to 255 only.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual byte CO_SEQ_TIPO_PRODUTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_TIPO_PRODUTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DETALHES
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TB_PRODUTO> _tB_PRODUTO;
        [DataMember]
        public virtual ICollection<TB_PRODUTO> TB_PRODUTO
        {
            // Never returns null: the first read creates and keeps an empty List.
            get
            {
                if (_tB_PRODUTO == null)
                {
                    _tB_PRODUTO = new List<TB_PRODUTO>();
                }
                return _tB_PRODUTO;
            }
            set
            {
                // Reassigning the held instance does nothing; null is stored but replaced with an
                // empty list on the next read.
                if (!ReferenceEquals(_tB_PRODUTO, value))
                {
                    _tB_PRODUTO = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
