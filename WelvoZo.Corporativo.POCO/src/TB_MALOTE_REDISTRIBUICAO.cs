/*
 * Carries one TB_MALOTE_REDISTRIBUICAO record for serialization: its own key, a unit number, a
 * movement time, a responsible user number and the TB_MALOTES it belongs to. CO_MALOTE and
 * TB_MALOTES describe the same parent. Only changing CO_MALOTE resolves a mismatch, and it does so
 * by clearing the object.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_MALOTES))]
    public class TB_MALOTE_REDISTRIBUICAO {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_MALDISTRIB
        {
            get;
            set;
        }

        [DataMember]
        public virtual int CO_MALOTE
        {
            get { return _cO_MALOTE; }
            // A loaded TB_MALOTES is cleared only when its CO_SEQ_MALOTE differs from the new
            // value, so setting the key to the parent's own key keeps the object.
            set
            {
                if(_cO_MALOTE != value)
                {
                    if (TB_MALOTES != null)
                    {
                        if (TB_MALOTES.CO_SEQ_MALOTE != value)
                        {
                            TB_MALOTES = null;
                        }
                    }
                    _cO_MALOTE = value;
                }
            }
        }

        [DataMember]
        public virtual short CO_UNIDADE
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime DT_MOVIMENTACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual decimal CO_USUARIO_RESP
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual TB_MALOTES TB_MALOTES
        {
            get { return _tB_MALOTES; }
            set
            {
                if (!ReferenceEquals(_tB_MALOTES, value))
                {
                    _tB_MALOTES = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private int _cO_MALOTE;
        private TB_MALOTES _tB_MALOTES;

        #endregion
    }
}
