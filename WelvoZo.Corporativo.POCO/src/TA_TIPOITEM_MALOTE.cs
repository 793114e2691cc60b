/*
 * Holds one TA_TIPOITEM_MALOTE row for data-contract serialization: a byte key, the DS_TIPO text,
 * and two collections of rows that refer to it. Both collection getters create an empty list on
 * first read, so callers can add items without checking for null.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO
{
	using System;
    using System.Collections.Generic;
    using WelvoZo.Util.Attributes;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Extensions;


    /// <summary>
    /// IsReference=true makes the serializer write an object that is reached more than once a
    /// single time and refer back to it, so shared or cyclic graphs come back as one instance;
    /// KnownType names the child row types it must accept.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_ITEMS_DIVERGENTES))]
    [KnownType(typeof(TB_MALOTE_ITENS))]
    public class TA_TIPOITEM_MALOTE
    {
        #region Primitive Properties

        /// <summary>
        /// As a byte, the key can only take values from 0 to 255.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual byte CO_SEQ_TIPOITEM_MALOTE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_TIPO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TB_ITEMS_DIVERGENTES> _tB_ITEMS_DIVERGENTES;
        [DataMember]
        public virtual ICollection<TB_ITEMS_DIVERGENTES> TB_ITEMS_DIVERGENTES
        {
            // Never returns null: the first read stores a new empty List, and later reads return
            // that same instance.
            get
            {
                if (_tB_ITEMS_DIVERGENTES == null)
                {
                    _tB_ITEMS_DIVERGENTES = new List<TB_ITEMS_DIVERGENTES>();
                }
                return _tB_ITEMS_DIVERGENTES;
            }
            set
            {
                // Assigning the instance already held does nothing; assigning null is stored, but
                // the next read replaces it with a new empty list.
                if (!ReferenceEquals(_tB_ITEMS_DIVERGENTES, value))
                {
                    _tB_ITEMS_DIVERGENTES = value;
                }
            }
        }

        private ICollection<TB_MALOTE_ITENS> _tB_MALOTE_ITENS;
        [DataMember]
        public virtual ICollection<TB_MALOTE_ITENS> TB_MALOTE_ITENS
        {
            get
            {
                if (_tB_MALOTE_ITENS == null)
                {
                    _tB_MALOTE_ITENS = new List<TB_MALOTE_ITENS>();
                }
                return _tB_MALOTE_ITENS;
            }
            set
            {
                if (!ReferenceEquals(_tB_MALOTE_ITENS, value))
                {
                    _tB_MALOTE_ITENS = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
