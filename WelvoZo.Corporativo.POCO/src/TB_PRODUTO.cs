/*
 * Maps a TB_PRODUTO record and exposes per-object validation to data-binding UIs through
 * IDataErrorInfo. Three foreign keys, CO_UNIDADE, CO_PRODUTO_CLIENTE and CO_TIPO_PRODUTO, are each
 * paired with a navigation object. Each key setter drops its object when that object's key no
 * longer matches, but the object setters never touch the keys. Related collections are created
 * empty on first read. Error and the indexer compute nothing themselves and hand the whole object
 * to PocoUtil.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace WelvoZo.Corporativo.POCO {

    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_UNIDADE))]
    [KnownType(typeof(RL_PERMISSAO_PRODUTO))]
    [KnownType(typeof(RL_PRODUTO_TIPODOCUMENTO))]
    [KnownType(typeof(TB_PRODUTO_CLIENTE))]
    [KnownType(typeof(TA_TIPO_PRODUTO))]
    [KnownType(typeof(RL_PRODUTO_ASE))]
    public class TB_PRODUTO : IDataErrorInfo {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual short CO_SEQ_PRODUTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual short? CO_UNIDADE
        {
            get { return _cO_UNIDADE; }
            // Trace with nullables: the key is 5 and a unit with CO_SEQ_UNIDADE 5 is loaded.
            // Setting null passes the first check, since null differs from 5. The lifted
            // comparison with null is also unequal, so TB_UNIDADE is cleared and the field becomes
            // null.
            set
            {
                if(_cO_UNIDADE != value)
                {
                    if (TB_UNIDADE != null)
                    {
                        if (TB_UNIDADE.CO_SEQ_UNIDADE != value)
                        {
                            TB_UNIDADE = null;
                        }
                    }
                    _cO_UNIDADE = value;
                }
            }
        }

        [DataMember]
        public virtual string NO_PRODUTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime DT_CRIACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_DESATIVACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_STORAGE_DEFAULT
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool ST_ATIVO
        {
            get;
            set;
        }

        [DataMember]
        public virtual int? CO_PRODUTO_CLIENTE
        {
            get { return _cO_PRODUTO_CLIENTE; }
            // Same rule as CO_UNIDADE: a change to null or to another number clears a loaded
            // TB_PRODUTO_CLIENTE whose CO_SEQ_PRODUTO_CLIENTE differs.
            set
            {
                if(_cO_PRODUTO_CLIENTE != value)
                {
                    if (TB_PRODUTO_CLIENTE != null)
                    {
                        if (TB_PRODUTO_CLIENTE.CO_SEQ_PRODUTO_CLIENTE != value)
                        {
                            TB_PRODUTO_CLIENTE = null;
                        }
                    }
                    _cO_PRODUTO_CLIENTE = value;
                }
            }
        }

        [DataMember]
        public virtual string DS_CENTRO_CUSTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string CO_COMERCIAL
        {
            get;
            set;
        }

        [DataMember]
        public virtual byte CO_TIPO_PRODUTO
        {
            get { return _cO_TIPO_PRODUTO; }
            // Non-nullable byte whose field starts at 0, so a new product reports type 0 until
            // assigned, and assigning 0 first does nothing.
            set
            {
                if(_cO_TIPO_PRODUTO != value)
                {
                    if (TA_TIPO_PRODUTO != null)
                    {
                        if (TA_TIPO_PRODUTO.CO_SEQ_TIPO_PRODUTO != value)
                        {
                            TA_TIPO_PRODUTO = null;
                        }
                    }
                    _cO_TIPO_PRODUTO = value;
                }
            }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual TB_UNIDADE TB_UNIDADE
        {
            get { return _tB_UNIDADE; }
            // Replacing the unit here leaves CO_UNIDADE unchanged. Set CO_UNIDADE after this if
            // the key must follow the new object.
            set
            {
                if (!ReferenceEquals(_tB_UNIDADE, value))
                {
                    _tB_UNIDADE = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<RL_PERMISSAO_PRODUTO> RL_PERMISSAO_PRODUTO
        {
            get
            {
                if (_rL_PERMISSAO_PRODUTO == null)
                {
                    _rL_PERMISSAO_PRODUTO = new List<RL_PERMISSAO_PRODUTO>();
                } return _rL_PERMISSAO_PRODUTO;
            }
            set
            {
                if (!ReferenceEquals(_rL_PERMISSAO_PRODUTO, value))
                {
                    _rL_PERMISSAO_PRODUTO = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<RL_PRODUTO_TIPODOCUMENTO> RL_PRODUTO_TIPODOCUMENTO
        {
            get
            {
                if (_rL_PRODUTO_TIPODOCUMENTO == null)
                {
                    _rL_PRODUTO_TIPODOCUMENTO = new List<RL_PRODUTO_TIPODOCUMENTO>();
                } return _rL_PRODUTO_TIPODOCUMENTO;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO, value))
                {
                    _rL_PRODUTO_TIPODOCUMENTO = value;
                }
            }
        }

        [DataMember]
        public virtual TB_PRODUTO_CLIENTE TB_PRODUTO_CLIENTE
        {
            get { return _tB_PRODUTO_CLIENTE; }
            set
            {
                if (!ReferenceEquals(_tB_PRODUTO_CLIENTE, value))
                {
                    _tB_PRODUTO_CLIENTE = value;
                }
            }
        }

        [DataMember]
        public virtual TA_TIPO_PRODUTO TA_TIPO_PRODUTO
        {
            get { return _tA_TIPO_PRODUTO; }
            set
            {
                if (!ReferenceEquals(_tA_TIPO_PRODUTO, value))
                {
                    _tA_TIPO_PRODUTO = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<RL_PRODUTO_ASE> RL_PRODUTO_ASE
        {
            get
            {
                if (_rL_PRODUTO_ASE == null)
                {
                    _rL_PRODUTO_ASE = new List<RL_PRODUTO_ASE>();
                } return _rL_PRODUTO_ASE;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_ASE, value))
                {
                    _rL_PRODUTO_ASE = value;
                }
            }
        }

        /// <summary>
        /// Not virtual, unlike the mapped properties, and backed by a plain field. It is still a
        /// DataMember, so the flag travels with the serialized object.
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>
        /// AutoGenerateField = false stops DataAnnotations-driven form and grid generators from
        /// showing Error as a field. It carries no DataMember, so it is not part of the data
        /// contract.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Error
        {
            get
            {
                // Recomputed on every read by passing this object to PocoUtil.GetError. Nothing is
                // cached, so the result follows the current property values.
                return PocoUtil.GetError<TB_PRODUTO>(this);
            }
        }

        /// <summary>
        /// IDataErrorInfo indexer that binding engines call with a property name. The name is
        /// forwarded unchanged to PocoUtil.GetErroColumn together with this object.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return PocoUtil.GetErroColumn<TB_PRODUTO>(this, columnName);
            }
        }
    
        #endregion

        #region privados
    
        /// <summary>
        /// Only properties with custom setters or lazy getters need these fields. All other
        /// properties are auto-properties.
        /// </summary>
        private short? _cO_UNIDADE;
        private int? _cO_PRODUTO_CLIENTE;
        private byte _cO_TIPO_PRODUTO;
        private TB_UNIDADE _tB_UNIDADE;
        private ICollection<RL_PERMISSAO_PRODUTO> _rL_PERMISSAO_PRODUTO;
        private ICollection<RL_PRODUTO_TIPODOCUMENTO> _rL_PRODUTO_TIPODOCUMENTO;
        private TB_PRODUTO_CLIENTE _tB_PRODUTO_CLIENTE;
        private TA_TIPO_PRODUTO _tA_TIPO_PRODUTO;
        private ICollection<RL_PRODUTO_ASE> _rL_PRODUTO_ASE;
        private bool _isSelected;

        #endregion
    }
}
