/*
 * Holds one TA_TRAMITE_PESO row: a decimal NU_PESO stored against a TB_TRAMITE. CO_TRAMITE is both
 * this row's key and the reference to that object. Changing the key drops the loaded object when
 * its id no longer matches.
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
    public class TA_TRAMITE_PESO
    {
        #region Primitive Properties

        private long _cO_TRAMITE;
        [PrimaryKey]
        [DataMember]
        public virtual long CO_TRAMITE
        {
            get
            {
                return _cO_TRAMITE;
            }
            // Acts only on a real change. It clears a loaded TB_TRAMITE whose CO_SEQ_TRAMITE
            // differs from the new value and then stores the value: with a loaded id of 3, setting
            // 4 clears the object and setting 3 keeps it.
            set
            {
                if (_cO_TRAMITE != value)
                {
                    if (TB_TRAMITE != null && TB_TRAMITE.CO_SEQ_TRAMITE != value)
                    {
                        TB_TRAMITE = null;
                    }
                    _cO_TRAMITE = value;
                }
            }
        }

        [DataMember]
        public virtual decimal NU_PESO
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
                // Assigning the object leaves CO_TRAMITE unchanged, so the key has to be set to
                // match.
                if (!ReferenceEquals(_tB_TRAMITE, value))
                {
                    _tB_TRAMITE = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
