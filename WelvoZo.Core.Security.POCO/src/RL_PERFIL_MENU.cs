/*
 * Models a link row between a profile and a menu code, and keeps its CO_PERFIL key in step with
 * its TB_PERFIL reference. Assigning the reference moves the row between profiles' RL_PERFIL_MENU
 * collections and copies the profile's key. Assigning a different key drops a reference that no
 * longer matches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace WelvoZo.Core.Security.POCO {
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_PERFIL))]

    public class RL_PERFIL_MENU {
        private int _cO_PERFIL;
        private TB_PERFIL _tB_PERFIL;

        [DataMember]
        public virtual int CO_PERFIL
        {
            get { return _cO_PERFIL; }
            set
            {
                if (_cO_PERFIL != value)
                {
                    // Only a mismatching key clears the reference. When the fixup below copies the
                    // profile's own key, this check fails and the reference stays.
                    if (TB_PERFIL != null && TB_PERFIL.CO_SEQ_PERFIL != value)
                    {
                        TB_PERFIL = null;
                    }
                    _cO_PERFIL = value;
                }
            }
        }

        [DataMember]
        public virtual decimal CO_MENU
        {
            get;
            set;
        }

        [DataMember]
        public virtual TB_PERFIL TB_PERFIL
        {
            get { return _tB_PERFIL; }
            set
            {
                // Reassigning the same object does nothing, so the fixup runs only on a real
                // change.
                if (!ReferenceEquals(_tB_PERFIL, value))
                {
                    var previousValue = _tB_PERFIL;
                    _tB_PERFIL = value;
                    FixupTB_PERFIL(previousValue);
                }
            }
        }

        #region Association Fixup

        private void FixupTB_PERFIL(TB_PERFIL previousValue)
        {
            // Setting the reference to null removes the row from the old profile but leaves
            // CO_PERFIL holding the old key.
            if (previousValue != null && previousValue.RL_PERFIL_MENU.Contains(this))
            {
                previousValue.RL_PERFIL_MENU.Remove(this);
            }

            if (TB_PERFIL != null)
            {
                if (!TB_PERFIL.RL_PERFIL_MENU.Contains(this))
                {
                    TB_PERFIL.RL_PERFIL_MENU.Add(this);
                }
                if (CO_PERFIL != TB_PERFIL.CO_SEQ_PERFIL)
                {
                    CO_PERFIL = TB_PERFIL.CO_SEQ_PERFIL;
                }
            }
        }

        #endregion
    }
}
