/*
 * Describes one company record with its address key, contact fields, status flags and lazily
 * created collections of TB_UNIDADE and TB_PRODUTO_CLIENTE entries, ready for data-contract
 * serialization. CO_ENDERECO and TB_ENDERECO are kept consistent in one direction only: changing
 * the key drops a linked address whose CO_SEQ_ENDERECO differs, while assigning an address leaves
 * the key alone. Validation for data binding goes through IDataErrorInfo, and both of its members
 * hand the whole object to PocoUtil.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Util;
using WelvoZo.Util.Attributes;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [KnownType(typeof(TB_ENDERECO))]
    [KnownType(typeof(TB_UNIDADE))]
    [KnownType(typeof(TB_PRODUTO_CLIENTE))]
    [Serializable]
    [DataContract(IsReference = true)]
    public class TB_EMPRESA : IDataErrorInfo
    {
        [PrimaryKey]
        [DataMember]
        public virtual short CO_SEQ_EMPRESA { get; set; }
        [DataMember]
        public virtual string DS_NOME_EMPRESA { get; set; }
        [DataMember]
        public virtual string DS_NOME_FANTASIA { get; set; }
        [DataMember]
        public virtual string NU_CNPJ { get; set; }

        private Nullable<int> _cO_ENDERECO;
        [DataMember]
        public virtual Nullable<int> CO_ENDERECO
        {
            get { return _cO_ENDERECO; }
            // A null key drops any attached TB_ENDERECO, because null never equals its key;
            // setting the key it already has does nothing.
            set
            {
                if (_cO_ENDERECO != value)
                {
                    if (TB_ENDERECO != null)
                    {
                        if (TB_ENDERECO.CO_SEQ_ENDERECO != value)
                        {
                            TB_ENDERECO = null;
                        }
                    }
                    _cO_ENDERECO = value;
                }
            }
        }
        [DataMember]
        public virtual string DS_EMAIL_CORPORATIVO { get; set; }
        [DataMember]
        public virtual string DS_WEB_SITE { get; set; }
        [DataMember]
        public virtual decimal CO_USUARIO_CADASTRO { get; set; }
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }
        [DataMember]
        public virtual bool ST_ATIVO { get; set; }

        [DataMember]
        public virtual Nullable<bool> ST_CLIENTE { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_ALTERACAO { get; set; }

        private TB_ENDERECO _tB_ENDERECO;
        [DataMember]
        public virtual TB_ENDERECO TB_ENDERECO
        {
            get { return _tB_ENDERECO; }
            set
            {
                if (!ReferenceEquals(_tB_ENDERECO, value))
                {
                    _tB_ENDERECO = value;
                }
            }
        }

        private ICollection<TB_UNIDADE> _tB_UNIDADE;
        [DataMember]
        public virtual ICollection<TB_UNIDADE> TB_UNIDADE
        {
            // This never returns null: a missing list, including one cleared by assigning null, is
            // replaced with an empty List on the next read, so callers can add items without
            // checking first.
            get
            {
                if (_tB_UNIDADE == null)
                {
                    _tB_UNIDADE = new List<TB_UNIDADE>();
                }
                return _tB_UNIDADE;
            }
            set
            {
                if (!ReferenceEquals(_tB_UNIDADE, value))
                {
                    _tB_UNIDADE = value;
                }
            }
        }

        private ICollection<TB_PRODUTO_CLIENTE> _tB_PRODUTO_CLIENTE;
        [DataMember]
        public virtual ICollection<TB_PRODUTO_CLIENTE> TB_PRODUTO_CLIENTE
        {
            // This uses the same lazy creation as TB_UNIDADE, so a read always yields a usable
            // collection.
            get
            {
                if (_tB_PRODUTO_CLIENTE == null)
                {
                    _tB_PRODUTO_CLIENTE = new List<TB_PRODUTO_CLIENTE>();
                }
                return _tB_PRODUTO_CLIENTE;
            }
            set
            {
                if (!ReferenceEquals(_tB_PRODUTO_CLIENTE, value))
                {
                    _tB_PRODUTO_CLIENTE = value;
                }
            }
        }

        /// <summary>
        /// The object-level message for IDataErrorInfo is computed by PocoUtil on every read rather
        /// than stored.
        /// </summary>
        public string Error
        {
            get { return PocoUtil.GetError(this); }
        }

        /// <summary>
        /// The per-property message for IDataErrorInfo, where columnName is the property name a
        /// binding asks about.
        /// </summary>
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn(this, columnName); }
        }
    }
}
