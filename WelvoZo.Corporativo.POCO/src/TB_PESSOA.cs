/*
 * Carries one TB_PESSOA record as a serializable object: a key, DS_NOME, several optional dates,
 * CO_ENDERECO, a set of text fields and the TB_PROPOSTA objects that refer to it. Every scalar is
 * an auto-property without checks. Formats, lengths and the relation between dates are therefore
 * not enforced by this class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {

    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_PROPOSTA))]
    public class TB_PESSOA {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_PESSOAS
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_NOME
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_NASCIMENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_OBITO
        {
            get;
            set;
        }

        [DataMember]
        public virtual int? CO_ENDERECO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TP_NATUREZA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NU_CPF_CNPJ
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NO_EMAIL
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime DT_INCLUSAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_ULTIMA_ALTERACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NU_FONE_CASA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NU_FONE_TRABALHO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NU_FONE_CELULAR
        {
            get;
            set;
        }

        [DataMember]
        public virtual string ST_FUNCIONARIO_CAIXA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NU_MATRICULA_CAIXA
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual ICollection<TB_PROPOSTA> TB_PROPOSTA
        {
            get
            {
                if (_tB_PROPOSTA == null)
                {
                    _tB_PROPOSTA = new List<TB_PROPOSTA>();
                } return _tB_PROPOSTA;
            }
            set
            {
                if (!ReferenceEquals(_tB_PROPOSTA, value))
                {
                    _tB_PROPOSTA = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private ICollection<TB_PROPOSTA> _tB_PROPOSTA;

        #endregion
    }
}
