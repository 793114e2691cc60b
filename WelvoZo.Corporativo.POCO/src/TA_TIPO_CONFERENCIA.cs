/*
 * Holds one TA_TIPO_CONFERENCIA row for data-contract serialization: an int key, its description
 * text, and collections of TB_DOCUMENTO_CONFERENCIA and TA_MOTIVO_CONFERENCIA rows. Each
 * collection is created empty on first read, so adding to it never needs a null check.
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
    /// IsReference=true keeps shared objects and cycles as single instances across serialization,
    /// and the two KnownType entries let the serializer accept both child row types.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_DOCUMENTO_CONFERENCIA))]
    [KnownType(typeof(TA_MOTIVO_CONFERENCIA))]
    public class TA_TIPO_CONFERENCIA
    {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_TIPO_CONFERENCIA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_TIPO_CONFERENCIA
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TB_DOCUMENTO_CONFERENCIA> _tB_DOCUMENTO_CONFERENCIA;
        [DataMember]
        public virtual ICollection<TB_DOCUMENTO_CONFERENCIA> TB_DOCUMENTO_CONFERENCIA
        {
            // Lazily creates an empty List the first time it is read, so this property never hands
            // back null.
            get
            {
                if (_tB_DOCUMENTO_CONFERENCIA == null)
                {
                    _tB_DOCUMENTO_CONFERENCIA = new List<TB_DOCUMENTO_CONFERENCIA>();
                }
                return _tB_DOCUMENTO_CONFERENCIA;
            }
            set
            {
                // Setting the same instance again is skipped; setting null is stored, and the
                // getter then swaps in a fresh empty list.
                if (!ReferenceEquals(_tB_DOCUMENTO_CONFERENCIA, value))
                {
                    _tB_DOCUMENTO_CONFERENCIA = value;
                }
            }
        }

        private ICollection<TA_MOTIVO_CONFERENCIA> _tA_MOTIVO_CONFERENCIA;
        [DataMember]
        public virtual ICollection<TA_MOTIVO_CONFERENCIA> TA_MOTIVO_CONFERENCIA
        {
            // Works like the TB_DOCUMENTO_CONFERENCIA getter: a new empty List is created and kept
            // on the first read.
            get
            {
                if (_tA_MOTIVO_CONFERENCIA == null)
                {
                    _tA_MOTIVO_CONFERENCIA = new List<TA_MOTIVO_CONFERENCIA>();
                }
                return _tA_MOTIVO_CONFERENCIA;
            }
            set
            {
                if (!ReferenceEquals(_tA_MOTIVO_CONFERENCIA, value))
                {
                    _tA_MOTIVO_CONFERENCIA = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
