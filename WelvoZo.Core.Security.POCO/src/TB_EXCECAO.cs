/*
 * Holds one logged exception, with its error text, time, server address, browser, message and
 * optional user id, and keeps its link to a system record consistent. Assigning TB_SISTEMA moves
 * the exception between systems' TB_EXCECAO collections and copies CO_SEQ_SISTEMA into CO_SISTEMA.
 * Assigning a key that differs from the linked system drops that link.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_SISTEMA))]
    [DataContract(IsReference=true)]
    public class TB_EXCECAO
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual decimal CO_SEQ_EXCECAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_ERRO
        {
            get;
            set;
        }

        [DataMember]
        public virtual System.DateTime DT_ERRO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TXT_IP_SERVIDOR
        {
            get;
            set;
        }

        /// <summary>
        /// A plain value with no navigation property, so nothing checks it against a user object.
        /// </summary>
        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO
        {
            get;
            set;
        }

        private int _cO_SISTEMA;
        [DataMember]
        public virtual int CO_SISTEMA
        {
            get { return _cO_SISTEMA; }
            set
            {
                // Reassigning the same system id does nothing. A different id, for example 3 while
                // system 1 is linked, clears TB_SISTEMA and then stores 3.
                if (_cO_SISTEMA != value)
                {
                    if (TB_SISTEMA != null && TB_SISTEMA.CO_SEQ_SISTEMA != value)
                    {
                        TB_SISTEMA = null;
                    }
                    _cO_SISTEMA = value;
                }
            }
        }

        [DataMember]
        public virtual string DS_NAVEGADOR
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_MENSAGEM
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        private TB_SISTEMA _tB_SISTEMA;
        [DataMember]
        public virtual TB_SISTEMA TB_SISTEMA
        {
            get { return _tB_SISTEMA; }
            set
            {
                if (!ReferenceEquals(_tB_SISTEMA, value))
                {
                    var previousValue = _tB_SISTEMA;
                    _tB_SISTEMA = value;
                    FixupTB_SISTEMA(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// The previous system loses this exception before the new one gains it. Clearing the
        /// system leaves CO_SISTEMA at its last int value.
        /// </summary>
        private void FixupTB_SISTEMA(TB_SISTEMA previousValue)
        {
            if (previousValue != null && previousValue.TB_EXCECAO.Contains(this))
            {
                previousValue.TB_EXCECAO.Remove(this);
            }
    
            if (TB_SISTEMA != null)
            {
                if (!TB_SISTEMA.TB_EXCECAO.Contains(this))
                {
                    TB_SISTEMA.TB_EXCECAO.Add(this);
                }

                if (CO_SISTEMA != TB_SISTEMA.CO_SEQ_SISTEMA)
                {
                    CO_SISTEMA = TB_SISTEMA.CO_SEQ_SISTEMA;
                }
            }
        }

        #endregion
    }
}
