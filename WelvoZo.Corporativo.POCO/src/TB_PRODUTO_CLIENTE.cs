/*
 * Maps a TB_PRODUTO_CLIENTE record: a key, the owning company number, NU_PRODUTO_ORIGINAL,
 * descriptions, two optional dates and several external product numbers. It references TB_EMPRESA
 * through CO_EMPRESA and is referenced by TB_PROPOSTA and TB_PRODUTO objects.
 * TB_PRODUTO.CO_PRODUTO_CLIENTE holds this class's CO_SEQ_PRODUTO_CLIENTE. Only the CO_EMPRESA
 * setter reconciles a key with its object; the two collections start empty and are filled by
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {

    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_EMPRESA))]
    [KnownType(typeof(TB_PROPOSTA))]
    [KnownType(typeof(TB_PRODUTO))]
    public class TB_PRODUTO_CLIENTE {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_PRODUTO_CLIENTE
        {
            get;
            set;
        }

        [DataMember]
        public virtual short CO_EMPRESA
        {
            get { return _cO_EMPRESA; }
            // Trace: with company 3 loaded and CO_EMPRESA at 3, setting 4 sets TB_EMPRESA to null
            // and stores 4. Assigning TB_EMPRESA afterwards does not change the 4.
            set
            {
                if(_cO_EMPRESA != value)
                {
                    if (TB_EMPRESA != null)
                    {
                        if (TB_EMPRESA.CO_SEQ_EMPRESA != value)
                        {
                            TB_EMPRESA = null;
                        }
                    }
                    _cO_EMPRESA = value;
                }
            }
        }

        [DataMember]
        public virtual long NU_PRODUTO_ORIGINAL
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_PRODUTO_CLIENTE
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_INICIO_VENDA
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_FINAL_VENDA
        {
            get;
            set;
        }

        [DataMember]
        public virtual int? NU_PRODUTO_SIAS
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_PRODUTO_SIGPF
        {
            get;
            set;
        }

        [DataMember]
        public virtual int? NU_PRODUTO_AIC
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual TB_EMPRESA TB_EMPRESA
        {
            get { return _tB_EMPRESA; }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESA, value))
                {
                    _tB_EMPRESA = value;
                }
            }
        }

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

        [DataMember]
        public virtual ICollection<TB_PRODUTO> TB_PRODUTO
        {
            get
            {
                if (_tB_PRODUTO == null)
                {
                    _tB_PRODUTO = new List<TB_PRODUTO>();
                } return _tB_PRODUTO;
            }
            set
            {
                if (!ReferenceEquals(_tB_PRODUTO, value))
                {
                    _tB_PRODUTO = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private short _cO_EMPRESA;
        private TB_EMPRESA _tB_EMPRESA;
        private ICollection<TB_PROPOSTA> _tB_PROPOSTA;
        private ICollection<TB_PRODUTO> _tB_PRODUTO;

        #endregion
    }
}
