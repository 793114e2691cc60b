/*
 * Models a row tying a profile to a user, with its own CO_SEQ_PERFIL_USUARIOCHEFE key. It keeps
 * two foreign keys matched with their references: CO_PERFIL with TB_PERFIL, and CO_USUARIO with
 * TB_USUARIO. Each reference setter stores the new object and calls its fixup, which moves this
 * row between the old and new owner's RL_PERFIL_USUARIOCHEFE collection and copies the owner's
 * key. Each key setter drops a reference whose key no longer matches. The two associations are
 * handled independently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace WelvoZo.Core.Security.POCO {
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_PERFIL))]
    [KnownType(typeof(TB_USUARIO))]

    public class RL_PERFIL_USUARIOCHEFE {
        private int _cO_PERFIL;
        private decimal _cO_USUARIO;
        private TB_PERFIL _tB_PERFIL;
        private TB_USUARIO _tB_USUARIO;

        [DataMember]
        public virtual decimal CO_SEQ_PERFIL_USUARIOCHEFE
        {
            get;
            set;
        }

        [DataMember]
        public virtual int CO_PERFIL
        {
            get { return _cO_PERFIL; }
            set
            {
                // An equal value is a no-op. A different one first clears TB_PERFIL if that
                // profile's CO_SEQ_PERFIL differs, so the row never points at one profile while
                // carrying another's key.
                if (_cO_PERFIL != value)
                {
                    if (TB_PERFIL != null && TB_PERFIL.CO_SEQ_PERFIL != value)
                    {
                        TB_PERFIL = null;
                    }
                    _cO_PERFIL = value;
                }
            }
        }

        [DataMember]
        public virtual decimal CO_USUARIO
        {
            get { return _cO_USUARIO; }
            set
            {
                // Same rule for the user. With TB_USUARIO's CO_SEQ_USUARIO at 7, setting 9 clears
                // TB_USUARIO and then stores 9, while setting 7 keeps the reference.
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
        public virtual TB_PERFIL TB_PERFIL
        {
            get { return _tB_PERFIL; }
            set
            {
                if (!ReferenceEquals(_tB_PERFIL, value))
                {
                    // The old value is captured before the field changes so the fixup can remove
                    // this row from it.
                    var previousValue = _tB_PERFIL;
                    _tB_PERFIL = value;
                    FixupTB_PERFIL(previousValue);
                }
            }
        }
    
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

        #region Association Fixup

        /// <summary>
        /// The Contains checks before Remove and Add keep the row from appearing twice in a
        /// profile's collection. The key is copied last, and because it then equals the profile's
        /// key, the CO_PERFIL setter leaves TB_PERFIL in place.
        /// </summary>
        private void FixupTB_PERFIL(TB_PERFIL previousValue)
        {
            if (previousValue != null && previousValue.RL_PERFIL_USUARIOCHEFE.Contains(this))
            {
                previousValue.RL_PERFIL_USUARIOCHEFE.Remove(this);
            }

            if (TB_PERFIL != null)
            {
                if (!TB_PERFIL.RL_PERFIL_USUARIOCHEFE.Contains(this))
                {
                    TB_PERFIL.RL_PERFIL_USUARIOCHEFE.Add(this);
                }
                if (CO_PERFIL != TB_PERFIL.CO_SEQ_PERFIL)
                {
                    CO_PERFIL = TB_PERFIL.CO_SEQ_PERFIL;
                }
            }
        }

        /// <summary>
        /// Mirrors the profile fixup for users. Clearing TB_USUARIO leaves CO_USUARIO unchanged.
        /// </summary>
        private void FixupTB_USUARIO(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.RL_PERFIL_USUARIOCHEFE.Contains(this))
            {
                previousValue.RL_PERFIL_USUARIOCHEFE.Remove(this);
            }

            if (TB_USUARIO != null)
            {
                if (!TB_USUARIO.RL_PERFIL_USUARIOCHEFE.Contains(this))
                {
                    TB_USUARIO.RL_PERFIL_USUARIOCHEFE.Add(this);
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
