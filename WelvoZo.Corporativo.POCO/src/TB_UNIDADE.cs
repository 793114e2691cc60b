/*
 * Holds a unit row (TB_UNIDADE) and its agency subtype as data-contract entities, whose key,
 * navigation and derived properties are read by serializers and by IDataErrorInfo validation.
 * Setting a foreign-key property to a new value drops a loaded related object whose own key no
 * longer matches. Assigning a related object never touches the key. The ICollection getters create
 * an empty list on first read, so reading them never yields null. DS_NOME_FINAL falls back to a
 * name chosen by unit type. EnderecoFormatado and Telefones are rebuilt on each read from the
 * loaded TB_ENDERECO graph, and validation text comes from PocoUtil.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// KnownType lists the related entity types, including TB_UNIDADE itself and the
    /// TB_UNIDADE_AGENCIA subtype, so the data-contract serializer accepts them where a base or
    /// related type is declared. IsReference = true writes each object once and refers back to it
    /// afterwards, which lets graphs that reach an object again, such as self references through
    /// TB_UNIDADE1 and TB_UNIDADE2, serialize.
    /// </summary>
    [Serializable(), DataContract(IsReference = true),KnownType(typeof(TB_UNIDADE_AGENCIA)), KnownType(typeof(RL_UNIDADE_CONTATO)), KnownType(typeof(TB_EMPRESA)), KnownType(typeof(TB_ENDERECO)), KnownType(typeof(TB_TIPO_UNIDADE)), KnownType(typeof(TB_UNIDADE)), KnownType(typeof(RL_PERMISSAO_PRODUTO)), KnownType(typeof(TB_PRODUTO)), KnownType(typeof(TB_PROPOSTA)), KnownType(typeof(TB_NOME_FANTASIA))]
    public class TB_UNIDADE : IDataErrorInfo
    {
        /// <summary>
        /// Backing fields for the four foreign keys. Their setters compare against these values
        /// before deciding whether to clear the matching navigation property.
        /// </summary>
        private short _cO_EMPRESA;
        private Nullable<int> _cO_ENDERECO;
        private Nullable<short> _cO_UNIDADE_PAI;
        private byte _cO_TIPO_UNIDADE;
        private ICollection<RL_UNIDADE_CONTATO> _rL_UNIDADE_CONTATO;
        private TB_EMPRESA _tB_EMPRESA;
        private TB_ENDERECO _tB_ENDERECO;
        private TB_TIPO_UNIDADE _tB_TIPO_UNIDADE;
        private ICollection<TB_UNIDADE> _tB_UNIDADE1;
        private TB_UNIDADE _tB_UNIDADE2;
        private ICollection<RL_PERMISSAO_PRODUTO> _rL_PERMISSAO_PRODUTO;
        private ICollection<TB_PRODUTO> _tB_PRODUTO;
        private ICollection<TB_PROPOSTA> _tB_PROPOSTA;
        private TB_NOME_FANTASIA _tB_NOME_FANTASIA;
        private String _DS_NOME_FINAL;
        private String _enderecoFormatado;
        private IEnumerable<TB_TELEFONES> _telefones;


        /// <summary>
        /// The primary key is a plain auto-property, so changing it clears no related object.
        /// </summary>
        [PrimaryKey, DataMember]
        public virtual short CO_SEQ_UNIDADE { get; set; }
        [DataMember]
        public virtual short CO_EMPRESA
        {
            get
            {
                return _cO_EMPRESA;
            }
            set
            {
                // Setting the same key again does nothing, so a loaded TB_EMPRESA survives
                // repeated assignment of its current key.
                if (_cO_EMPRESA != value)
                {
                    // Example: TB_EMPRESA is loaded with CO_SEQ_EMPRESA 5 and the field still
                    // holds 0. Setting CO_EMPRESA to 5 keeps the object, and setting it to 7 sets
                    // TB_EMPRESA to null. Assigning TB_EMPRESA itself never updates this key.
                    if (this.TB_EMPRESA != null && this.TB_EMPRESA.CO_SEQ_EMPRESA != value)
                    {
                        this.TB_EMPRESA = null;
                    }
                    _cO_EMPRESA = value;
                }
            }
        }
        [DataMember]
        public virtual string ST_TIPO_UNIDADE { get; set; }
        [DataMember]
        public virtual string DS_NOME_UNIDADE { get; set; }
        [DataMember]
        public virtual string DS_NOME_REGISTRO { get; set; }
        [DataMember]
        public virtual string NU_CNPJ { get; set; }
        [DataMember]
        public virtual Nullable<int> CO_ENDERECO
        {
            get
            {
                return _cO_ENDERECO;
            }
            set
            {
                if (_cO_ENDERECO != value)
                {
                    // A null key clears any loaded address whose own CO_SEQ_ENDERECO is not null,
                    // because a lifted comparison with null counts as unequal.
                    if (this.TB_ENDERECO != null && this.TB_ENDERECO.CO_SEQ_ENDERECO != value)
                    {
                        this.TB_ENDERECO = null;
                    }
                    _cO_ENDERECO = value;
                }
            }
        }
        [DataMember]
        public virtual string DS_EMAIL_FILIAL { get; set; }
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }
        [DataMember]
        public virtual decimal CO_USUARIO_CADASTRO { get; set; }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE_PAI
        {
            get
            {
                return _cO_UNIDADE_PAI;
            }
            set
            {
                if (_cO_UNIDADE_PAI != value)
                {
                    // The parent key is checked against TB_UNIDADE2's CO_SEQ_UNIDADE, which ties
                    // that reference to CO_UNIDADE_PAI. A different key, or a null one, drops it.
                    if (TB_UNIDADE2 != null && TB_UNIDADE2.CO_SEQ_UNIDADE != value)
                    {
                        TB_UNIDADE2 = null;
                    }
                    _cO_UNIDADE_PAI = value;
                }
            }
        }
        [DataMember]
        public virtual bool ST_CONTROLA_ESTOQ { get; set; }
        [DataMember]
        public virtual bool ST_ATIVA { get; set; }
        [DataMember]
        public virtual byte CO_TIPO_UNIDADE
        {
            get
            {
                return _cO_TIPO_UNIDADE;
            }
            set
            {
                if (_cO_TIPO_UNIDADE != value)
                {
                    // The unit type follows the same rule. DS_NOME_FINAL reads this key, so
                    // changing it can change the name returned there.
                    if (this.TB_TIPO_UNIDADE != null && this.TB_TIPO_UNIDADE.CO_SEQ_TIPOUNIDADE != value)
                    {
                        this.TB_TIPO_UNIDADE = null;
                    }
                    _cO_TIPO_UNIDADE = value;
                }
            }
        }
        [DataMember]
        public virtual string DS_ENDERECO_ADICIONAL { get; set; }
        [DataMember]
        public virtual string DS_CENTRO_CUSTO { get; set; }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE_SOLREVIA { get; set; }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE_JAD { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_ALTERACAO { get; set; }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE_TRANSPORTADORA_CENTRAL { get; set; }
        [DataMember]
        public virtual ICollection<RL_UNIDADE_CONTATO> RL_UNIDADE_CONTATO
        {
            get
            {
                // The list is created on first read, so callers can Add without a null check.
                // Setting the property to null lasts only until the next read, which returns a new
                // empty list. TB_UNIDADE1, RL_PERMISSAO_PRODUTO, TB_PRODUTO and TB_PROPOSTA behave
                // the same way.
                if (_rL_UNIDADE_CONTATO == null)
                {
                    _rL_UNIDADE_CONTATO = new List<RL_UNIDADE_CONTATO>();
                }
                return _rL_UNIDADE_CONTATO;
            }
            set
            {
                if (!ReferenceEquals(_rL_UNIDADE_CONTATO, value))
                {
                    _rL_UNIDADE_CONTATO = value;
                }
            }
        }
        [DataMember]
        public virtual TB_EMPRESA TB_EMPRESA
        {
            get
            {
                return _tB_EMPRESA;
            }
            set
            {
                // This only replaces the reference and leaves CO_EMPRESA as it was, so key and
                // object can disagree until one is set to match. The other single-object
                // properties below work alike.
                if (!ReferenceEquals(_tB_EMPRESA, value))
                {
                    _tB_EMPRESA = value;
                }
            }
        }
        [DataMember]
        public virtual TB_ENDERECO TB_ENDERECO
        {
            get
            {
                return _tB_ENDERECO;
            }
            set
            {
                if (!ReferenceEquals(_tB_ENDERECO, value))
                {
                    _tB_ENDERECO = value;
                }
            }
        }
        [DataMember]
        public virtual TB_TIPO_UNIDADE TB_TIPO_UNIDADE
        {
            get
            {
                return _tB_TIPO_UNIDADE;
            }
            set
            {
                if (!ReferenceEquals(_tB_TIPO_UNIDADE, value))
                {
                    _tB_TIPO_UNIDADE = value;
                }
            }
        }
        /// <summary>
        /// Collection of TB_UNIDADE instances, created empty on first read.
        /// </summary>
        [DataMember]
        public virtual ICollection<TB_UNIDADE> TB_UNIDADE1
        {
            get
            {
                if (_tB_UNIDADE1 == null)
                {
                    _tB_UNIDADE1 = new List<TB_UNIDADE>();
                }
                return _tB_UNIDADE1;
            }
            set
            {
                if (!ReferenceEquals(_tB_UNIDADE1, value))
                {
                    _tB_UNIDADE1 = value;
                }
            }
        }
        /// <summary>
        /// Single TB_UNIDADE reference that the CO_UNIDADE_PAI setter clears on a key mismatch.
        /// Setting it does not update CO_UNIDADE_PAI.
        /// </summary>
        [DataMember]
        public virtual TB_UNIDADE TB_UNIDADE2
        {
            get
            {
                return _tB_UNIDADE2;
            }
            set
            {
                if (!ReferenceEquals(_tB_UNIDADE2, value))
                {
                    _tB_UNIDADE2 = value;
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
                }
                return _rL_PERMISSAO_PRODUTO;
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
        public virtual ICollection<TB_PRODUTO> TB_PRODUTO
        {
            get
            {
                if (_tB_PRODUTO == null)
                {
                    _tB_PRODUTO = new List<TB_PRODUTO>();
                }
                return _tB_PRODUTO;
            }
            set
            {
                if (!ReferenceEquals(_tB_PRODUTO, value))
                {
                    _tB_PRODUTO = value;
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
                }
                return _tB_PROPOSTA;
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
        public virtual TB_NOME_FANTASIA TB_NOME_FANTASIA
        {
            get
            {
                return _tB_NOME_FANTASIA;
            }
            set
            {
                if (!ReferenceEquals(_tB_NOME_FANTASIA, value))
                {
                    _tB_NOME_FANTASIA = value;
                }
            }
        }

        [DataMember]
        public virtual string DS_NOME_FINAL {
            get
            {
                // A stored name that is null or empty counts as absent, so setting "" also brings
                // back the computed fallback.
                if (string.IsNullOrEmpty(_DS_NOME_FINAL)) {
                    // Garagem, Central and Deposito units return DS_NOME_REGISTRO, and every other
                    // type returns DS_NOME_UNIDADE. For example, a Central unit with no stored
                    // name returns its DS_NOME_REGISTRO even when that is null.
                    if (CO_TIPO_UNIDADE == (byte)Enums.TipoUnidade.Garagem || CO_TIPO_UNIDADE == (byte)Enums.TipoUnidade.Central || CO_TIPO_UNIDADE == (byte)Enums.TipoUnidade.Deposito) {
                        return DS_NOME_REGISTRO;
                    }
                    else {
                        return DS_NOME_UNIDADE;
                    }
                }
                else {
                    return _DS_NOME_FINAL;
                }
            }
            set
            {
                _DS_NOME_FINAL = value;
            }
        }

        [DataMember]
        public String EnderecoFormatado { get 
        {
            // With no loaded address the result is null, not an empty string.
            if (TB_ENDERECO == null)
            {
                return null;
            }
            // An empty part becomes null, so String.Format writes nothing for it. A present part
            // carries its own leading separator.
            var complemento = String.IsNullOrEmpty(TB_ENDERECO.DS_COMPLEMENTO) ? null : ", " + TB_ENDERECO.DS_COMPLEMENTO;
            var bairro = String.IsNullOrEmpty(TB_ENDERECO.DS_BAIRRO) ? null : ", " + TB_ENDERECO.DS_BAIRRO;
            String cidade = null;
            // The city part is added only when TA_CIDADE is loaded.
            if (TB_ENDERECO.TA_CIDADE != null)
            {
                cidade = ". " + TB_ENDERECO.TA_CIDADE.DS_NOME + " - " + TB_ENDERECO.TA_CIDADE.DS_UF;
            }
            // Example: DS_ENDERECO "S", an empty complement, DS_BAIRRO "B", a city "C" in "UF" and
            // DS_CEP "Z" give "S, B. C - UF. Cep: Z". With no TA_CIDADE the result is "S, B. Cep:
            // Z".
            return String.Format("{0}{1}{2}{3}. Cep: {4}", TB_ENDERECO.DS_ENDERECO, complemento, bairro, cidade, TB_ENDERECO.DS_CEP);
        } private set { _enderecoFormatado = value; } }
        [DataMember]
        public IEnumerable<TB_TELEFONES> Telefones
        {
            get
            {
                if (TB_ENDERECO == null)
                {
                    return null;
                }
                // A missing link collection and an empty one both give null, so callers must test
                // for null rather than for an empty sequence.
                if (TB_ENDERECO.RL_EMPRESA_FONES == null || !TB_ENDERECO.RL_EMPRESA_FONES.Any())
                {
                    return null;
                }
                // Select is deferred, so RL_EMPRESA_FONES is read again each time the result is
                // enumerated, yielding one TB_TELEFONES per link.
                return TB_ENDERECO.RL_EMPRESA_FONES.Select(a => a.TB_TELEFONES);
            }
            set { _telefones = value; }
        }

        #region IDataErrorInfo Members
        /// <summary>
        /// Whole-object validation text comes from PocoUtil. Display(AutoGenerateField = false)
        /// keeps this member out of UI fields generated from the class.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Error
        {
            get { return PocoUtil.GetError(this); }
        }

        /// <summary>
        /// Per-property validation text for the named column comes from PocoUtil, as IDataErrorInfo
        /// bindings request it.
        /// </summary>
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn(this, columnName); }
        }
        #endregion

    }

    /// <summary>
    /// Agency subtype that adds agency fields to a unit. Because the base contract lists it as a
    /// known type, it can be serialized where a TB_UNIDADE is declared.
    /// </summary>
    [Serializable(), DataContract(IsReference = true)]
    public class TB_UNIDADE_AGENCIA : TB_UNIDADE, IDataErrorInfo
    {
        [DataMember]
        public virtual string NU_AGENCIA{
            get;
            set;
        }
        [DataMember]
        public virtual string ST_TIPO_AGENCIA{
            get;
            set;
        }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE_FILIAL{
            get;
            set;
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Re-listing IDataErrorInfo on this class maps the interface to these members, which hide
        /// the base ones. Here this is passed to PocoUtil typed as TB_UNIDADE_AGENCIA.
        /// </summary>
        public string Error
        {
            get { return PocoUtil.GetError(this); }
        }

        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn(this, columnName); }
        }

        #endregion
    }
}
