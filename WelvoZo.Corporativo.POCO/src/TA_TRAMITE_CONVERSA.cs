/*
 * Holds one TA_TRAMITE_CONVERSA row: a message text with its flags and date, plus two foreign
 * keys, each with its loaded object. Changing a key drops the loaded object when that object's own
 * id no longer matches, so a key and its object never disagree. Setting an object does not write
 * its id back into the key.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO
{
	using System;
    using WelvoZo.Util.Attributes;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Extensions;


    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_TRAMITE))]
    [KnownType(typeof(VW_USUARIO))]
    public class TA_TRAMITE_CONVERSA
    {
        #region Primitive Properties

        /// <summary>
        /// As a long, the key covers the full 64-bit signed range.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual long CO_SEQ_CONVERSA
        {
            get;
            set;
        }

        private long _cO_TRAMITE;
        [DataMember]
        public virtual long CO_TRAMITE
        {
            get
            {
                return _cO_TRAMITE;
            }
            set
            {
                // Only an actual change is processed. Because the field starts at 0, assigning 0
                // to a new object changes nothing.
                if (_cO_TRAMITE != value)
                {
                    // Clears a loaded TB_TRAMITE whose id differs from the new key. For example,
                    // with a loaded object whose CO_SEQ_TRAMITE is 5, setting 7 clears it, while
                    // setting 5 keeps it. The check runs before the new key is stored.
                    if (TB_TRAMITE != null && TB_TRAMITE.CO_SEQ_TRAMITE != value)
                    {
                        TB_TRAMITE = null;
                    }
                    _cO_TRAMITE = value;
                }
            }
        }

        [DataMember]
        public virtual bool ST_REPRESENTANTE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TX_CONVERSA
        {
            get;
            set;
        }

        private decimal _cO_USUARIO_CONVERSA;
        [DataMember]
        public virtual decimal CO_USUARIO_CONVERSA
        {
            get
            {
                return _cO_USUARIO_CONVERSA;
            }
            set
            {
                if (_cO_USUARIO_CONVERSA != value)
                {
                    // Same rule as CO_TRAMITE: a loaded VW_USUARIO whose CO_SEQ_USUARIO differs
                    // from the new decimal key is cleared before the key is stored.
                    if (VW_USUARIO != null && VW_USUARIO.CO_SEQ_USUARIO != value)
                    {
                        VW_USUARIO = null;
                    }
                    _cO_USUARIO_CONVERSA = value;
                }
            }
        }

        [DataMember]
        public virtual DateTime DT_INCLUSAO_CONVERSA
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool ST_CONVERSA
        {
            get;
            set;
        }

        [DataMember]
        public virtual byte TP_CONVERSA
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private TB_TRAMITE _tB_TRAMITE;
        [DataMember]
        public virtual TB_TRAMITE TB_TRAMITE
        {
            get
            {
                return _tB_TRAMITE;
            }
            set
            {
                // Assigning an object leaves CO_TRAMITE untouched, so the key must be set
                // separately to match it.
                if (!ReferenceEquals(_tB_TRAMITE, value))
                {
                    _tB_TRAMITE = value;
                }
            }
        }

        private VW_USUARIO _vW_USUARIO;
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO
        {
            get
            {
                return _vW_USUARIO;
            }
            set
            {
                // Assigning an object leaves CO_USUARIO_CONVERSA as it was; the two are kept
                // consistent only when the key is the one being changed.
                if (!ReferenceEquals(_vW_USUARIO, value))
                {
                    _vW_USUARIO = value;
                }
            }
        }

        #endregion

        #region propriedades nao persistente

        /// <summary>
        /// Still a DataMember, so it travels with the serialized object. It is set on its own and
        /// is not filled from VW_USUARIO anywhere in this class.
        /// </summary>
        [DataMember]
        public string NomeUsuario { get; set; }

        #endregion

    }

}
#pragma warning restore 1591
