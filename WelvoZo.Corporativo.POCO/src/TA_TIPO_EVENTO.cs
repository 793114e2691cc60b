/*
 * Holds one TA_TIPO_EVENTO row for data-contract serialization: a byte key, the DS_EVENTO text,
 * the ST_PERMITE_EMPRESTIMO flag, and a collection of TB_EVENTO_ITEM rows. The collection is
 * created empty on first read.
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
    [KnownType(typeof(TB_EVENTO_ITEM))]
    public class TA_TIPO_EVENTO
    {
        #region Primitive Properties

        /// <summary>
        /// A byte key limits the values to the range 0 to 255.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual byte CO_SEQ_TIPO_EVENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_EVENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool ST_PERMITE_EMPRESTIMO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TB_EVENTO_ITEM> _tB_EVENTO_ITEM;
        [DataMember]
        public virtual ICollection<TB_EVENTO_ITEM> TB_EVENTO_ITEM
        {
            // Never returns null: a new empty List is created and kept the first time this is
            // read.
            get
            {
                if (_tB_EVENTO_ITEM == null)
                {
                    _tB_EVENTO_ITEM = new List<TB_EVENTO_ITEM>();
                }
                return _tB_EVENTO_ITEM;
            }
            set
            {
                // A same-instance assignment is ignored; a null assignment is kept until the next
                // read replaces it with an empty list.
                if (!ReferenceEquals(_tB_EVENTO_ITEM, value))
                {
                    _tB_EVENTO_ITEM = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
