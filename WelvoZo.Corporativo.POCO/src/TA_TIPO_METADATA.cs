/*
 * Holds one TA_TIPO_METADATA row: persisted columns, five collections of related rows, a
 * '|'-joined string of its validation expressions, and IDataErrorInfo messages supplied by
 * PocoUtil. The ITipoMetadata members read and write the same storage as the column properties, so
 * a value set through either name is seen by the other. REGRAS_CONCATENADAS is built from
 * TA_REGRA_VALID on first read and cached on the instance.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO
{
	using System;
    using System.Collections.Generic;
    using System.Linq;
    using WelvoZo.Util.Attributes;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Extensions;
    using WelvoZo.Corporativo.POCO.Enums;
    using WelvoZo.Corporativo.POCO.Interfaces;


    /// <summary>
    /// IsReference=true keeps shared objects and cycles as single instances when serialized; the
    /// KnownType entries let the serializer accept the five related row types.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RL_PRODUTO_TIPODOC_METADATA))]
    [KnownType(typeof(TA_REGRA_VALID))]
    [KnownType(typeof(RL_PRODUTO_TIPODOCUMENTO))]
    [KnownType(typeof(RL_GRUPO_DADOS_METADATA))]
    [KnownType(typeof(RL_INTEGRACAO_METADATA))]
    public class TA_TIPO_METADATA : System.ComponentModel.IDataErrorInfo, ITipoMetadata
    {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual short CO_SEQ_METADATA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DESCRICAO
        {
            get;
            set;
        }

        /// <summary>
        /// May be null; Tamanho passes the value through unchanged in both directions.
        /// </summary>
        [DataMember]
        public virtual Nullable<short> NU_TAMANHO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_CAMPO_TBPESSOA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_MASCARA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DESCRICAO_USUARIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DESCRICAO_FINAL
        {
            get;
            set;
        }

        /// <summary>
        /// The raw stored value; the Tipo property converts it to and from the TipoMetadata enum.
        /// </summary>
        [DataMember]
        public virtual byte TP_CAMPO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<bool> ST_VALIDAR_DIGITO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<RL_PRODUTO_TIPODOC_METADATA> _rL_PRODUTO_TIPODOC_METADATA;
        [DataMember]
        public virtual ICollection<RL_PRODUTO_TIPODOC_METADATA> RL_PRODUTO_TIPODOC_METADATA
        {
            get
            {
                if (_rL_PRODUTO_TIPODOC_METADATA == null)
                {
                    _rL_PRODUTO_TIPODOC_METADATA = new List<RL_PRODUTO_TIPODOC_METADATA>();
                }
                return _rL_PRODUTO_TIPODOC_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOC_METADATA, value))
                {
                    _rL_PRODUTO_TIPODOC_METADATA = value;
                }
            }
        }

        private ICollection<TA_REGRA_VALID> _tA_REGRA_VALID;
        [DataMember]
        public virtual ICollection<TA_REGRA_VALID> TA_REGRA_VALID
        {
            // Both REGRAS_CONCATENADAS and Regras read this property, and the lazy creation means
            // neither of them ever sees null.
            get
            {
                if (_tA_REGRA_VALID == null)
                {
                    _tA_REGRA_VALID = new List<TA_REGRA_VALID>();
                }
                return _tA_REGRA_VALID;
            }
            set
            {
                if (!ReferenceEquals(_tA_REGRA_VALID, value))
                {
                    _tA_REGRA_VALID = value;
                }
            }
        }

        private ICollection<RL_PRODUTO_TIPODOCUMENTO> _rL_PRODUTO_TIPODOCUMENTO;
        [DataMember]
        public virtual ICollection<RL_PRODUTO_TIPODOCUMENTO> RL_PRODUTO_TIPODOCUMENTO
        {
            get
            {
                if (_rL_PRODUTO_TIPODOCUMENTO == null)
                {
                    _rL_PRODUTO_TIPODOCUMENTO = new List<RL_PRODUTO_TIPODOCUMENTO>();
                }
                return _rL_PRODUTO_TIPODOCUMENTO;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO, value))
                {
                    _rL_PRODUTO_TIPODOCUMENTO = value;
                }
            }
        }

        private ICollection<RL_GRUPO_DADOS_METADATA> _rL_GRUPO_DADOS_METADATA;
        [DataMember]
        public virtual ICollection<RL_GRUPO_DADOS_METADATA> RL_GRUPO_DADOS_METADATA
        {
            get
            {
                if (_rL_GRUPO_DADOS_METADATA == null)
                {
                    _rL_GRUPO_DADOS_METADATA = new List<RL_GRUPO_DADOS_METADATA>();
                }
                return _rL_GRUPO_DADOS_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_rL_GRUPO_DADOS_METADATA, value))
                {
                    _rL_GRUPO_DADOS_METADATA = value;
                }
            }
        }

        private ICollection<RL_INTEGRACAO_METADATA> _rL_INTEGRACAO_METADATA;
        [DataMember]
        public virtual ICollection<RL_INTEGRACAO_METADATA> RL_INTEGRACAO_METADATA
        {
            get
            {
                if (_rL_INTEGRACAO_METADATA == null)
                {
                    _rL_INTEGRACAO_METADATA = new List<RL_INTEGRACAO_METADATA>();
                }
                return _rL_INTEGRACAO_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_rL_INTEGRACAO_METADATA, value))
                {
                    _rL_INTEGRACAO_METADATA = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Cache for REGRAS_CONCATENADAS; an empty or null value means the text has not been built
        /// yet.
        /// </summary>
        private string _regrasConcatenadas = string.Empty;
        [DataMember]
        public string REGRAS_CONCATENADAS
        {
            get
            {
                // Rebuilds only while the cache is null or empty. The null case matters because
                // DataContractSerializer creates objects without running field initializers. Once
                // the cache holds text it is returned as is, so rules added afterwards do not
                // appear, and with no rules the result stays empty and is rebuilt on every read.
                if (string.IsNullOrEmpty(_regrasConcatenadas))
                {
                    _regrasConcatenadas = string.Empty;
                    // The count is taken first so that '|' goes only between items: for rules "a",
                    // "b" and "c", nReg runs 1, 2, 3 and a separator follows only the first two,
                    // giving "a|b|c". A null TX_REGULAR_EXP adds nothing but still gets its
                    // separator.
                    int totReg = this.TA_REGRA_VALID.Count;
                    int nReg = 0;
                    foreach (var tReg in this.TA_REGRA_VALID)
                    {
                        _regrasConcatenadas += tReg.TX_REGULAR_EXP;

                        nReg++;
                        if (nReg < totReg)
                            _regrasConcatenadas += "|";
                    }
                }

                return _regrasConcatenadas; 
            }
            // The setter discards what it receives, so a value assigned or deserialized here is
            // dropped and the getter builds the text again from TA_REGRA_VALID.
            set
            {
            }
        }

        /// <summary>
        /// Display(AutoGenerateField=false) keeps data-annotation-driven UIs from creating a field
        /// for this property; the object-level message comes from PocoUtil.GetError.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=false)]
        public string Error
        {
            get { return PocoUtil.GetError<TA_TIPO_METADATA>(this); }
        }
        /// <summary>
        /// IDataErrorInfo indexer: returns the message that PocoUtil.GetErroColumn produces for the
        /// named property.
        /// </summary>
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn<TA_TIPO_METADATA>(this, columnName); }
        }

        

        #region Propriedades de Mapeamento de ITipoMetadata

        /// <summary>
        /// Each mapping property forwards directly to its column property with no conversion,
        /// except Tipo and Regras.
        /// </summary>
        public short Codigo
        {
            get { return CO_SEQ_METADATA; }
            set { CO_SEQ_METADATA = value; }
        }

        public string Descricao 
        {
            get { return DS_DESCRICAO; }
            set { DS_DESCRICAO = value; }
        }

        public string DescricaoFinal
        {
            get { return DS_DESCRICAO_FINAL; }
            set { DS_DESCRICAO_FINAL = value; }
        }

        public string DescricaoUsuario
        {
            get { return DS_DESCRICAO_USUARIO; }
            set { DS_DESCRICAO_USUARIO = value; }
        }

        public string Mascara
        {
            get { return DS_MASCARA; }
            set { DS_MASCARA = value; }
        }

        public short? Tamanho
        {
            get { return NU_TAMANHO; }
            set { NU_TAMANHO = value; }
        }

        public TipoMetadata Tipo
        {
            // The getter converts the stored byte with the ToEnum extension; the setter stores the
            // enum's numeric value cast to byte.
            get { return TP_CAMPO.ToEnum<TipoMetadata>(); }
            set { TP_CAMPO = (byte)value; }
        }

       
        public IEnumerable<TA_REGRA_VALID> Regras
        {
            // The getter returns the TA_REGRA_VALID collection itself. The setter copies the
            // sequence into a new List, so later changes to the source do not reach this object,
            // and a null value throws ArgumentNullException from ToList. Replacing the rules does
            // not clear the cached REGRAS_CONCATENADAS text.
            get { return this.TA_REGRA_VALID; }
            set { this.TA_REGRA_VALID = value.ToList(); }
        }

        public bool? DigitoVerificador
        {
            get { return ST_VALIDAR_DIGITO; }
            set { ST_VALIDAR_DIGITO = value; }
        }

        #endregion
    }

}
#pragma warning restore 1591
