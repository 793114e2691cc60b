/*
 * Represents a TB_MOTIVO record with a byte key, a description and a group type number, linked to
 * one TA_TIPO_GRUPO and to many TB_HISTORICO records. The group link is held twice, as
 * CO_TIPO_GRUPO and as the TA_TIPO_GRUPO object. Changing the number drops an object that carries
 * a different key. The history list is created empty on first read, so callers can add to it
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {

    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_HISTORICO))]
    [KnownType(typeof(TA_TIPO_GRUPO))]
    public class TB_MOTIVO {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual byte CO_SEQ_MOTIVO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_MOTIVO
        {
            get;
            set;
        }

        [DataMember]
        public virtual byte CO_TIPO_GRUPO
        {
            get { return _cO_TIPO_GRUPO; }
            // Trace: with group 2 loaded, setting 3 sets TA_TIPO_GRUPO to null and stores 3.
            // Setting 2 while the field is already 2 leaves both untouched.
            set
            {
                if(_cO_TIPO_GRUPO != value)
                {
                    if (TA_TIPO_GRUPO != null)
                    {
                        if (TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO != value)
                        {
                            TA_TIPO_GRUPO = null;
                        }
                    }
                    _cO_TIPO_GRUPO = value;
                }
            }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual ICollection<TB_HISTORICO> TB_HISTORICO
        {
            get
            {
                if (_tB_HISTORICO == null)
                {
                    _tB_HISTORICO = new List<TB_HISTORICO>();
                } return _tB_HISTORICO;
            }
            set
            {
                if (!ReferenceEquals(_tB_HISTORICO, value))
                {
                    _tB_HISTORICO = value;
                }
            }
        }

        [DataMember]
        public virtual TA_TIPO_GRUPO TA_TIPO_GRUPO
        {
            get { return _tA_TIPO_GRUPO; }
            set
            {
                if (!ReferenceEquals(_tA_TIPO_GRUPO, value))
                {
                    _tA_TIPO_GRUPO = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private byte _cO_TIPO_GRUPO;
        private ICollection<TB_HISTORICO> _tB_HISTORICO;
        private TA_TIPO_GRUPO _tA_TIPO_GRUPO;

        #endregion
    }
}
