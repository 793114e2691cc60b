/*
 * Maps a TB_NOME_FANTASIA record holding a short key and NO_FANTASIA, plus the TB_UNIDADE objects
 * listed against it. It has no foreign key of its own, so no setter has to keep a key and an
 * object in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {

    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_UNIDADE))]
    public class TB_NOME_FANTASIA {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual short CO_SEQ_FANTASIA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NO_FANTASIA
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual ICollection<TB_UNIDADE> TB_UNIDADE
        {
            get
            {
                if (_tB_UNIDADE == null)
                {
                    _tB_UNIDADE = new List<TB_UNIDADE>();
                } return _tB_UNIDADE;
            }
            set
            {
                if (!ReferenceEquals(_tB_UNIDADE, value))
                {
                    _tB_UNIDADE = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private ICollection<TB_UNIDADE> _tB_UNIDADE;

        #endregion
    }
}
