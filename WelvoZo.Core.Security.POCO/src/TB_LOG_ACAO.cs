/*
 * Holds one user action log entry, with action text, time, address, URL, browser and optional
 * system, session, company and unit ids. Its user link is kept consistent with the non-nullable
 * CO_USUARIO key and the user's TB_LOG_ACAO collection. Assigning TB_USUARIO runs FixupTB_USUARIO,
 * which moves the entry between users' collections and copies CO_SEQ_USUARIO into the key.
 * Assigning a key that differs from the linked user drops that link.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_USUARIO))]
    [DataContract(IsReference=true)]
    public class TB_LOG_ACAO
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual decimal CO_SEQ_ACAO
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so an entry with no linked user still carries a key, 0 by default.
        /// </summary>
        private decimal _cO_USUARIO;
        [DataMember]
        public virtual decimal CO_USUARIO
        {
            get { return _cO_USUARIO; }
            set
            {
                // A new key that the linked user does not match clears TB_USUARIO first. For
                // example, user 12 linked and key set to 15 leaves TB_USUARIO null and key 15.
                if (_cO_USUARIO != value)
                {
                    if (TB_USUARIO != null && TB_USUARIO.CO_SEQ_USUARIO != value)
                    {
                        TB_USUARIO = null;
                    }
                    _cO_USUARIO = value;
                }
            }
        }

        [DataMember]
        public virtual string DS_ACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual System.DateTime DT_ACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_IP
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_URL
        {
            get;
            set;
        }

        /// <summary>
        /// These ids are plain values with no navigation properties, so nothing checks them against
        /// other objects.
        /// </summary>
        [DataMember]
        public virtual Nullable<int> CO_SISTEMA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_NAVEGADOR
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> CO_SESSAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> CO_EMPRESA
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> CO_UNIDADE
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        private TB_USUARIO _tB_USUARIO;
        [DataMember]
        public virtual TB_USUARIO TB_USUARIO
        {
            get { return _tB_USUARIO; }
            set
            {
                if (!ReferenceEquals(_tB_USUARIO, value))
                {
                    var previousValue = _tB_USUARIO;
                    _tB_USUARIO = value;
                    FixupTB_USUARIO(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// The old user's collection loses this entry before the new user's collection gains it.
        /// Clearing the user keeps the last CO_USUARIO value, because the key cannot be null.
        /// </summary>
        private void FixupTB_USUARIO(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.TB_LOG_ACAO.Contains(this))
            {
                previousValue.TB_LOG_ACAO.Remove(this);
            }
    
            if (TB_USUARIO != null)
            {
                if (!TB_USUARIO.TB_LOG_ACAO.Contains(this))
                {
                    TB_USUARIO.TB_LOG_ACAO.Add(this);
                }

                if (CO_USUARIO != TB_USUARIO.CO_SEQ_USUARIO)
                {
                    CO_USUARIO = TB_USUARIO.CO_SEQ_USUARIO;
                }
            }
        }

        #endregion
    }
}
