/*
 * Holds one file record's scalar fields and keeps its optional user link in step with the nullable
 * CO_USUARIO key and with the user's TB_ARQUIVO collection. Assigning TB_USUARIO runs
 * FixupTB_USUARIO, which moves the record between users' collections and copies the user id into
 * the key, or clears the key when the user is cleared. Assigning a key that does not match the
 * linked user drops the reference. The _settingFK flag links these two paths, so that the key
 * setter dropping the reference does not also null the key it is about to store.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_USUARIO))]
    [DataContract(IsReference=true)]
    public class TB_ARQUIVO
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual int CO_SEQ_ARQUIVO
        {
            get;
            set;
        }

        [DataMember]
        public virtual int CO_JOB
        {
            get;
            set;
        }

        [DataMember]
        public virtual long CO_DATA_REFERENCIA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NO_ARQUIVO
        {
            get;
            set;
        }

        [DataMember]
        public virtual byte ST_PROCESSAMENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<System.DateTime> DT_INICIO_PROCESSAMENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<System.DateTime> DT_FIM_PROCESSAMENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> NU_REGISTROS_LIDOS
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> NU_REGISTROS_GRAVADOS
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> NU_REGISTROS_REJEITADOS
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> NU_SEQUENCIAL_ARQUIVO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_CAMINHO_AZURE
        {
            get;
            set;
        }

        private Nullable<decimal> _cO_USUARIO;
        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO
        {
            get { return _cO_USUARIO; }
            set
            {
                // The flag is raised for the whole setter and lowered in finally, so an exception
                // cannot leave it stuck true. Trace with user 3 linked and the key set to 5:
                // TB_USUARIO becomes null, the fixup sees the flag and leaves the key alone, then
                // the key becomes 5.
                try
                {
                    _settingFK = true;
                    if (_cO_USUARIO != value)
                    {
                        // Nullable comparison is lifted, so assigning null differs from any linked
                        // user's id and drops the link.
                        if (TB_USUARIO != null && TB_USUARIO.CO_SEQ_USUARIO != value)
                        {
                            TB_USUARIO = null;
                        }
                        _cO_USUARIO = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }

        [DataMember]
        public virtual bool ST_ATIVO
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
        /// True only while the CO_USUARIO setter runs. FixupTB_USUARIO reads it to tell a clear
        /// caused by the key setter from a clear made by a caller.
        /// </summary>
        private bool _settingFK = false;
    
        private void FixupTB_USUARIO(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.TB_ARQUIVO.Contains(this))
            {
                previousValue.TB_ARQUIVO.Remove(this);
            }
    
            if (TB_USUARIO != null)
            {
                if (!TB_USUARIO.TB_ARQUIVO.Contains(this))
                {
                    TB_USUARIO.TB_ARQUIVO.Add(this);
                }

                // Writing the key goes through the setter above. The linked user already matches,
                // so the reference is kept.
                if (CO_USUARIO != TB_USUARIO.CO_SEQ_USUARIO)
                {
                    CO_USUARIO = TB_USUARIO.CO_SEQ_USUARIO;
                }
            }
            else if (!_settingFK)
            {
                CO_USUARIO = null;
            }
        }

        #endregion
    }
}
