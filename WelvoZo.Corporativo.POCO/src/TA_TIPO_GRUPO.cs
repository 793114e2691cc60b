/*
 * Holds one TA_TIPO_GRUPO row for data-contract serialization: a byte key, two text columns, the
 * ST_AGRUPADOR flag, and four collections of related rows (TA_RFID, TB_AGRUPADOR, TB_DIMENSAO,
 * TB_MOTIVO). Every collection getter builds an empty list on first read, so none of them returns
 * null.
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
    /// IsReference=true writes an object reached twice only once and restores it as one instance;
    /// the four KnownType entries let the serializer accept each child row type.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TA_RFID))]
    [KnownType(typeof(TB_AGRUPADOR))]
    [KnownType(typeof(TB_DIMENSAO))]
    [KnownType(typeof(TB_MOTIVO))]
    public class TA_TIPO_GRUPO
    {
        #region Primitive Properties

        /// <summary>
        /// Being a byte, the key can only hold values from 0 to 255.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual byte CO_SEQ_TIPO_GRUPO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DESCRICAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_LETRA_ETIQ
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool ST_AGRUPADOR
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TA_RFID> _tA_RFID;
        [DataMember]
        public virtual ICollection<TA_RFID> TA_RFID
        {
            // The first read creates and stores an empty List; later reads return that same list,
            // so items added through it stay on this object.
            get
            {
                if (_tA_RFID == null)
                {
                    _tA_RFID = new List<TA_RFID>();
                }
                return _tA_RFID;
            }
            set
            {
                // Reassigning the instance already held does nothing; a null value is stored, but
                // the next read turns it back into an empty list.
                if (!ReferenceEquals(_tA_RFID, value))
                {
                    _tA_RFID = value;
                }
            }
        }

        private ICollection<TB_AGRUPADOR> _tB_AGRUPADOR;
        [DataMember]
        public virtual ICollection<TB_AGRUPADOR> TB_AGRUPADOR
        {
            // Same lazy creation as TA_RFID: an empty List is made and kept on first read.
            get
            {
                if (_tB_AGRUPADOR == null)
                {
                    _tB_AGRUPADOR = new List<TB_AGRUPADOR>();
                }
                return _tB_AGRUPADOR;
            }
            set
            {
                if (!ReferenceEquals(_tB_AGRUPADOR, value))
                {
                    _tB_AGRUPADOR = value;
                }
            }
        }

        private ICollection<TB_DIMENSAO> _tB_DIMENSAO;
        [DataMember]
        public virtual ICollection<TB_DIMENSAO> TB_DIMENSAO
        {
            // Creates and keeps an empty List on first read, so callers never see null here.
            get
            {
                if (_tB_DIMENSAO == null)
                {
                    _tB_DIMENSAO = new List<TB_DIMENSAO>();
                }
                return _tB_DIMENSAO;
            }
            set
            {
                if (!ReferenceEquals(_tB_DIMENSAO, value))
                {
                    _tB_DIMENSAO = value;
                }
            }
        }

        private ICollection<TB_MOTIVO> _tB_MOTIVO;
        [DataMember]
        public virtual ICollection<TB_MOTIVO> TB_MOTIVO
        {
            // The last of the four collections, built lazily in the same way as the other three.
            get
            {
                if (_tB_MOTIVO == null)
                {
                    _tB_MOTIVO = new List<TB_MOTIVO>();
                }
                return _tB_MOTIVO;
            }
            set
            {
                if (!ReferenceEquals(_tB_MOTIVO, value))
                {
                    _tB_MOTIVO = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
