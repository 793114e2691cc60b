/*
 * Holds one attachment, its bytes, extension and name, and keeps its link to an e-mail queue entry
 * consistent. Assigning TB_FILA_EMAIL moves the attachment between the entries' TB_EMAIL_ANEXO
 * collections and copies the entry id into CO_FILIA_EMAIL. Assigning a different key drops a
 * linked entry whose CO_SEQ_FILA_EMAIL no longer matches.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_FILA_EMAIL))]
    [DataContract(IsReference=true)]
    public class TB_EMAIL_ANEXO
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual decimal CO_SEQ_EMAIL_ANEXO
        {
            get;
            set;
        }

        private decimal _cO_FILIA_EMAIL;
        [DataMember]
        public virtual decimal CO_FILIA_EMAIL
        {
            get { return _cO_FILIA_EMAIL; }
            set
            {
                // The key is non-nullable, so when the link is dropped it keeps the newly assigned
                // number. For example, entry 10 linked and key set to 11 gives a null
                // TB_FILA_EMAIL and key 11.
                if (_cO_FILIA_EMAIL != value)
                {
                    if (TB_FILA_EMAIL != null && TB_FILA_EMAIL.CO_SEQ_FILA_EMAIL != value)
                    {
                        TB_FILA_EMAIL = null;
                    }
                    _cO_FILIA_EMAIL = value;
                }
            }
        }

        /// <summary>
        /// The raw bytes are carried as a data member, so they travel with every serialized copy of
        /// the attachment.
        /// </summary>
        [DataMember]
        public virtual byte[] BY_ANEXO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_EXTENSAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_NOME_ANEXO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        private TB_FILA_EMAIL _tB_FILA_EMAIL;
        [DataMember]
        public virtual TB_FILA_EMAIL TB_FILA_EMAIL
        {
            get { return _tB_FILA_EMAIL; }
            set
            {
                if (!ReferenceEquals(_tB_FILA_EMAIL, value))
                {
                    var previousValue = _tB_FILA_EMAIL;
                    _tB_FILA_EMAIL = value;
                    FixupTB_FILA_EMAIL(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// This removes the attachment from the old entry before adding it to the new one, so it
        /// sits in at most one entry's collection through this path. Clearing the entry leaves the
        /// key unchanged.
        /// </summary>
        private void FixupTB_FILA_EMAIL(TB_FILA_EMAIL previousValue)
        {
            if (previousValue != null && previousValue.TB_EMAIL_ANEXO.Contains(this))
            {
                previousValue.TB_EMAIL_ANEXO.Remove(this);
            }
    
            if (TB_FILA_EMAIL != null)
            {
                if (!TB_FILA_EMAIL.TB_EMAIL_ANEXO.Contains(this))
                {
                    TB_FILA_EMAIL.TB_EMAIL_ANEXO.Add(this);
                }

                if (CO_FILIA_EMAIL != TB_FILA_EMAIL.CO_SEQ_FILA_EMAIL)
                {
                    CO_FILIA_EMAIL = TB_FILA_EMAIL.CO_SEQ_FILA_EMAIL;
                }
            }
        }

        #endregion
    }
}
