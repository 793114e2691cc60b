/*
 * Maps a TB_PRIORIDADE record with a byte key, a description and NU_DIAS_PRAZO, together with the
 * TB_EMPRESTIMO and TB_LOG_EMPRESTIMO records that reference it. TB_LOG_EMPRESTIMO is linked
 * twice, through separate ANTERIOR and NOVO collections. Each collection has its own backing field
 * and is created on first read, so adding to one never changes the other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {

    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_EMPRESTIMO))]
    [KnownType(typeof(TB_LOG_EMPRESTIMO))]
    public class TB_PRIORIDADE {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual byte CO_SEQ_PRIORIDADE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_PRIORIDADE
        {
            get;
            set;
        }

        [DataMember]
        public virtual byte NU_DIAS_PRAZO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual ICollection<TB_EMPRESTIMO> TB_EMPRESTIMO
        {
            get
            {
                if (_tB_EMPRESTIMO == null)
                {
                    _tB_EMPRESTIMO = new List<TB_EMPRESTIMO>();
                } return _tB_EMPRESTIMO;
            }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESTIMO, value))
                {
                    _tB_EMPRESTIMO = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<TB_LOG_EMPRESTIMO> TB_LOG_EMPRESTIMO_ANTERIOR
        {
            get
            {
                if (_tB_LOG_EMPRESTIMO_ANTERIOR == null)
                {
                    _tB_LOG_EMPRESTIMO_ANTERIOR = new List<TB_LOG_EMPRESTIMO>();
                } return _tB_LOG_EMPRESTIMO_ANTERIOR;
            }
            set
            {
                if (!ReferenceEquals(_tB_LOG_EMPRESTIMO_ANTERIOR, value))
                {
                    _tB_LOG_EMPRESTIMO_ANTERIOR = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<TB_LOG_EMPRESTIMO> TB_LOG_EMPRESTIMO_NOVO
        {
            get
            {
                if (_tB_LOG_EMPRESTIMO_NOVO == null)
                {
                    _tB_LOG_EMPRESTIMO_NOVO = new List<TB_LOG_EMPRESTIMO>();
                } return _tB_LOG_EMPRESTIMO_NOVO;
            }
            set
            {
                if (!ReferenceEquals(_tB_LOG_EMPRESTIMO_NOVO, value))
                {
                    _tB_LOG_EMPRESTIMO_NOVO = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private ICollection<TB_EMPRESTIMO> _tB_EMPRESTIMO;
        private ICollection<TB_LOG_EMPRESTIMO> _tB_LOG_EMPRESTIMO_ANTERIOR;
        private ICollection<TB_LOG_EMPRESTIMO> _tB_LOG_EMPRESTIMO_NOVO;

        #endregion
    }
}
