/*
 * Holds one metadata value attached to a document, linked by key and by object to the document,
 * the metadata type, history entries, and a parent entry with child entries. Each foreign-key
 * setter drops its loaded navigation object when the new key no longer matches that object's key,
 * so key and reference cannot silently disagree. The string indexer checks TX_CONTEUDO against
 * TA_TIPO_METADATA. That check covers the check digit, mask separators, regex rules and the
 * required flag. When RlTipoDocMetadata is set before the indexer is read, its flags replace the
 * type's own digit and required settings. The IRLMetadata members map generic names onto these
 * columns.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.POCO.Util;
using WelvoZo.Util.Attributes;
using System.Text.RegularExpressions;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Representa a entidade do banco de dados "RL_DOCUMENTO_METADATA"
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(VW_TIPO_METADATA))]
    [KnownType(typeof(TB_HISTORICO))]
    [KnownType(typeof(RL_DOCUMENTO_METADATA))]
    [KnownType(typeof(TA_TIPO_METADATA))]
    public class RL_DOCUMENTO_METADATA : IDataErrorInfo, IRLMetadata
    {
        /// <summary>
        /// Key backing fields, written only through their setters so the matching navigation
        /// reference can be reset.
        /// </summary>
        private long _cO_DOCUMENTO;
		private short _cO_METADATA;
        private Nullable<long> _cO_DOCUMENTO_METADATA_PAI;
        
        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        private VW_TIPO_METADATA _vW_TIPO_METADATA;
        private ICollection<TB_HISTORICO> _tB_HISTORICO;
        private ICollection<RL_DOCUMENTO_METADATA> _rL_DOCUMENTO_METADATA_FILHOS;
        private RL_DOCUMENTO_METADATA _rL_DOCUMENTO_METADATA_PAI;
        /// <summary>
        /// These state fields back properties without [DataMember], so the data contract leaves
        /// them out.
        /// </summary>
        private bool _ismasked;
        private bool _isReadOnly;
        private string _error;
        private int _nuSequencial;
        private RL_PRODUTO_TIPODOC_METADATA _rlTipoDocMetadata;
        private bool _permiteRepetir;
        private bool _obrigatorio;

        /// <summary>
        /// Define a chave primária da entidade "RL_DOCUMENTO_METADATA"
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual long CO_SEQ_DOCUMENTO_METADATA { get; set; }

        /// <summary>
        /// Campo CO_DOCUMENTO da tabela RL_DOCUMENTO_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual long CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
            set
            {
                // Assigning the current value again does nothing, so a loaded TB_DOCUMENTOS
                // survives.
                if (_cO_DOCUMENTO != value)
                {
                    // A document already loaded with the new key is kept; one with a different key
                    // is dropped.
                    if (this.TB_DOCUMENTOS != null && this.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                    {
                        this.TB_DOCUMENTOS = null;
                    }
                    _cO_DOCUMENTO = value;
                }
            }
        }

        /// <summary>
        /// Campo CO_METADATA da tabela RL_DOCUMENTO_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual short CO_METADATA
        {
            get { return _cO_METADATA; }
            set
            {
                if (_cO_METADATA != value)
                {
                    // Only VW_TIPO_METADATA is checked here; TA_TIPO_METADATA keeps its reference
                    // whatever code is assigned.
                    if (this.VW_TIPO_METADATA != null && this.VW_TIPO_METADATA.CO_SEQ_METADATA != value)
                    {
                        this.VW_TIPO_METADATA = null;
                    }
                    _cO_METADATA = value;
                }
            }
        }

        /// <summary>
        /// Campo TX_CONTEUDO da tabela RL_DOCUMENTO_METADATA
        /// Obrigatório
        /// Tamanho Máximo de caracteres: 254
        /// </summary>
        [DataMember]
        public virtual string TX_CONTEUDO { get; set; }

        /// <summary>
        /// Campo ST_ATIVO da tabela RL_DOCUMENTO_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual bool ST_ATIVO { get; set; }

        /// <summary>
        /// Campo CO_PTD_GRUPO_DADOS da tabela RL_DOCUMENTO_METADATA
        /// </summary>
        [DataMember]
        public virtual Nullable<int> CO_PTD_GRUPO_DADOS { get; set; }

        /// <summary>
        /// Campo CO_DOCUMENTO_METADATA_PAI da tabela RL_DOCUMENTO_METADATA
        /// </summary>
        [DataMember]
        public virtual Nullable<long> CO_DOCUMENTO_METADATA_PAI
        {
            get { return _cO_DOCUMENTO_METADATA_PAI; }
            set
            {
                if (_cO_DOCUMENTO_METADATA_PAI != value)
                {
                    // Dropping a parent whose key differs stops RL_DOCUMENTO_METADATA_PAI and
                    // CO_DOCUMENTO_METADATA_PAI from pointing at two different rows.
                    if (RL_DOCUMENTO_METADATA_PAI != null && RL_DOCUMENTO_METADATA_PAI.CO_SEQ_DOCUMENTO_METADATA != value)
                    {
                        RL_DOCUMENTO_METADATA_PAI = null;
                    }
                    _cO_DOCUMENTO_METADATA_PAI = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento TB_DOCUMENTOS
        /// </summary>
        [DataMember]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get { return _tB_DOCUMENTOS; }
            set
            {
                if (_tB_DOCUMENTOS != value)
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento Vw_TIPO_METADATA.RL_DOCUMENTO_METADATA_CO_METADATA_FK
        /// </summary>
        [DataMember]
        public virtual VW_TIPO_METADATA VW_TIPO_METADATA
        {
            get { return _vW_TIPO_METADATA; }
            set
            {
                if (_vW_TIPO_METADATA != value)
                {
                    _vW_TIPO_METADATA = value;
                }
            }
        }

        /// <summary>
        /// Lista de elementos relacionados à entidade de relacionamento TB_HISTORICO.RL_DOCUMENTO_METADATA_CO_SEQ_DOCUMENTO_METADATA
        /// </summary>
        [DataMember]
        public virtual ICollection<TB_HISTORICO> TB_HISTORICO
        {
            get 
            {
                // Created on first read, so callers can add history entries without a null check.
                if (_tB_HISTORICO == null)
                {                    
                    _tB_HISTORICO = new System.Collections.Generic.List<TB_HISTORICO>();
                }
                return _tB_HISTORICO;

            }
            set
            {
                if (_tB_HISTORICO != value)
                {
                    _tB_HISTORICO = value;
                }
            }
        }

        /// <summary>
        /// Lista de elementos relacionados à entidade de relacionamento DocumentoMetadata.Pai
        /// </summary>
        [DataMember]
        public virtual ICollection<RL_DOCUMENTO_METADATA> RL_DOCUMENTO_METADATA_FILHOS
        {
            get
            {
                // Created lazily like TB_HISTORICO; the Filhos property reads through this getter
                // and so never sees null.
                if (_rL_DOCUMENTO_METADATA_FILHOS == null)
                {
                    _rL_DOCUMENTO_METADATA_FILHOS = new System.Collections.Generic.List<RL_DOCUMENTO_METADATA>();
                }
                return _rL_DOCUMENTO_METADATA_FILHOS;
            }
            set
            {
                if (_rL_DOCUMENTO_METADATA_FILHOS != value)
                {
                    _rL_DOCUMENTO_METADATA_FILHOS = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento DocumentoMetadata.pai
        /// </summary>
        [DataMember]
        public virtual RL_DOCUMENTO_METADATA RL_DOCUMENTO_METADATA_PAI
        {
            get { return _rL_DOCUMENTO_METADATA_PAI; }
            set
            {
                if (_rL_DOCUMENTO_METADATA_PAI != value)
                {
                    _rL_DOCUMENTO_METADATA_PAI = value;
                }
            }
        }

        [DataMember]
        public string NomeMetadata { get; set; }

		[DataMember]
        public TA_TIPO_METADATA TA_TIPO_METADATA { get; set; }

        [DataMember]
        public ITipoMetadata ITipoMetadata
        {
            get
            {
                // Exactly one of the two sources must be set; with both set, or neither, the
                // getter returns null.
                if (TA_TIPO_METADATA != null && VW_TIPO_METADATA == null)
                {
                    return TA_TIPO_METADATA;
                }
                else if (TA_TIPO_METADATA == null && VW_TIPO_METADATA != null)
                {
                    return VW_TIPO_METADATA;
                }
                return null;
            }
            set
            {
                // Both sources are cleared first, so after any assignment VW_TIPO_METADATA is null
                // and the getter can only return the copy.
                TA_TIPO_METADATA = null;
                VW_TIPO_METADATA = null;
                if (value != null)
                {
                    // The incoming value is copied field by field into a new TA_TIPO_METADATA, so
                    // later changes to the source do not reach this entity.
                    this.TA_TIPO_METADATA = new TA_TIPO_METADATA()
                    {
                        Codigo = value.Codigo,
                        Descricao = value.Descricao,
                        DescricaoFinal = value.DescricaoFinal,
                        DescricaoUsuario = value.DescricaoUsuario,
                        Mascara = value.Mascara,
                        Tamanho = value.Tamanho,
                        Tipo = value.Tipo,
                        Regras = value.Regras
                    };
                }
                else
                    this.TA_TIPO_METADATA = null;
            }
        }


        #region IRelacionamentoMetadataDocumento Members

        public bool IsMasked
        {
            get { return _ismasked; }
            set { _ismasked = value; }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        public string Error1
        {
            get { return _error; }
            set { _error = value; }
        }

        public int NuSequencial
        {
            get { return _nuSequencial; }
            set { _nuSequencial = value; }
        }

        public bool ValidarMetas()
        {
            return false;
        }

        /// <summary>
        /// The indexer reads this link; when present it overrides the digit flag, the required flag
        /// and the display name.
        /// </summary>
        public RL_PRODUTO_TIPODOC_METADATA RlTipoDocMetadata
        {
            get { return _rlTipoDocMetadata; }
            set { _rlTipoDocMetadata = value; }
        }

        #endregion

        /// <summary>
        /// Indexador explícito que permite a exibição da mensagem de erro na View do MVC casoSejam definidas regras em arquivo XML.
        /// </summary>
        /// <param name="columnName">Tipo de mensagem a ser exibida</param>
        /// <returns>Uma string vazia, caso não existam erros ou a descrição dos mesmos os mesmos.</returns>
        public string this[string columnName]
        {
            // columnName is never read, so every column gets the same full list of messages.
            get
            {
                // Se o relacionamento estiver nulo, provavelmente, a entidade está sendo adicionada via web AJAX e a validação deve ser desconsiderada.
                if (this.TA_TIPO_METADATA != null)
                {
                    // The display name defaults to the type's description; the CPF/CNPJ choice
                    // below is made on it.
                    string nomeExibicao = TA_TIPO_METADATA.DS_DESCRICAO;

                    if (_rlTipoDocMetadata != null)
                    {
                        // A null flag on the link counts as false, and the result is written into
                        // TA_TIPO_METADATA itself, so the change outlasts this call.
                        this.TA_TIPO_METADATA.ST_VALIDAR_DIGITO = new Nullable<bool>(_rlTipoDocMetadata.ST_VALIDAR_DIGITO.HasValue ? _rlTipoDocMetadata.ST_VALIDAR_DIGITO.Value : false);
                        // Obrigatorio is overwritten on every read while the link is set, so a
                        // value assigned directly does not last.
                        Obrigatorio = (_rlTipoDocMetadata.ST_OBRIGATORIO.HasValue ? _rlTipoDocMetadata.ST_OBRIGATORIO.Value : false);
                        // The link's own type description replaces the default, so the CPF/CNPJ
                        // branch follows the link's type.
                        nomeExibicao = _rlTipoDocMetadata.TA_TIPO_METADATA.DS_DESCRICAO;
                    }

                    // The rules are copied to a list once and then iterated.
                    IList<TA_REGRA_VALID> lstRegrasValidacao = this.TA_TIPO_METADATA.TA_REGRA_VALID.ToList();
                    string retorno = string.Empty;

                    // A null digit flag skips the whole check-digit step, as does false.
                    if (this.TA_TIPO_METADATA.ST_VALIDAR_DIGITO.HasValue)
                    {
                        if (this.TA_TIPO_METADATA.ST_VALIDAR_DIGITO.Value)
                        {
                            // Contains is case-sensitive, so only the upper-case names "CPF" or
                            // "CNPJ" select document validation.
                            if (nomeExibicao.Contains("CPF") || nomeExibicao.Contains("CNPJ"))
                            {
                                // Up to 11 characters after Limpar goes to the CPF check. A null
                                // or empty value, or anything longer, goes to the CNPJ branch.
                                // Values shorter than 11 characters fail even when the check digit
                                // passes.
                                if (!String.IsNullOrEmpty(this.TX_CONTEUDO) && UtilPoco.Limpar(this.TX_CONTEUDO).Length <= 11)
                                {
                                    // For example, a cleaned value of 9 characters fails through
                                    // the length test even if VerificarDigitoCPFCNPJ accepts it.
                                    if (!UtilPoco.VerificarDigitoCPFCNPJ(UtilPoco.Limpar(this.TX_CONTEUDO)) || UtilPoco.Limpar(this.TX_CONTEUDO).Length < 11)
                                    {
                                        retorno += "Dígito verificador inválido. \n";
                                        // A message is cleared only when cleaning leaves nothing
                                        // and the field is not required; at this point it is the
                                        // only message in retorno.
                                        if (!Obrigatorio && UtilPoco.Limpar(this.TX_CONTEUDO).Length == 0)
                                        {
                                            retorno = string.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    // The 14-character minimum is measured on the raw TX_CONTEUDO,
                                    // while ValidaCnpj receives the cleaned value.
                                    if (!UtilPoco.ValidaCnpj(UtilPoco.Limpar(this.TX_CONTEUDO)) || this.TX_CONTEUDO.Length < 14)
                                    {
                                        retorno += "Dígito verificador inválido. \n";
                                        if (!Obrigatorio && UtilPoco.Limpar(this.TX_CONTEUDO).Length == 0)
                                        {
                                            retorno = string.Empty;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Types not named CPF or CNPJ use the general ValidarDigito check
                                // on the cleaned value.
                                if (!UtilPoco.ValidarDigito(UtilPoco.Limpar(this.TX_CONTEUDO)))
                                {
                                    retorno += "Dígito verificador inválido. \n";
                                    if (!Obrigatorio && UtilPoco.Limpar(this.TX_CONTEUDO).Length == 0)
                                    {
                                        retorno = string.Empty;
                                    }
                                }
                            }
                        }
                    }

                    // A null TX_CONTEUDO is stored back as empty, so reading the indexer changes
                    // the entity.
                    this.TX_CONTEUDO = this.TX_CONTEUDO == null ? string.Empty : this.TX_CONTEUDO;

                    // The separators are stripped from this copy only; TX_CONTEUDO keeps its mask
                    // characters.
                    string conteudo = this.TX_CONTEUDO;

                    // Mask separators are stripped only for types other than LOGICO, so the
                    // regex rules see bare content. For example, with mask "999.999-99",
                    // "123.456-78" becomes "12345678".
                    if (this.TA_TIPO_METADATA.DS_MASCARA != null && this.TA_TIPO_METADATA.Tipo != Enums.TipoMetadata.LOGICO)
                    {
                        // Underscores are removed whenever a mask exists, even if the mask has
                        // none.
                        conteudo = conteudo.Replace("_", "");
                        if (this.TA_TIPO_METADATA.DS_MASCARA.Contains("_")) { conteudo = conteudo.Replace("_", ""); }
                        if (this.TA_TIPO_METADATA.DS_MASCARA.Contains("/")) { conteudo = conteudo.Replace("/", ""); }
                        if (this.TA_TIPO_METADATA.DS_MASCARA.Contains(@"\")) { conteudo = conteudo.Replace(@"\", ""); }
                        if (this.TA_TIPO_METADATA.DS_MASCARA.Contains("-")) { conteudo = conteudo.Replace("-", ""); }
                        if (this.TA_TIPO_METADATA.DS_MASCARA.Contains(",")) { conteudo = conteudo.Replace(",", ""); }
                        if (this.TA_TIPO_METADATA.DS_MASCARA.Contains(".")) { conteudo = conteudo.Replace(".", ""); }
                    }

                    foreach (TA_REGRA_VALID regra in lstRegrasValidacao)
                    {
                        // Every failing rule adds its own message. LOGICO skips all regex rules,
                        // matching the mask step above.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(conteudo, regra.TX_REGULAR_EXP) && this.TA_TIPO_METADATA.Tipo != Enums.TipoMetadata.LOGICO)
                        {
                            // Each failing rule contributes a line naming the rule's description,
                            // so several failures give several lines.
                            retorno += string.Format("A regra de validação {0} não esta válida. \n", regra.DS_DESCRICAO);
                        }
                    }

                    // The required test runs on the mask-stripped, cleaned and trimmed content.
                    // For example, content of only spaces is empty after trimming and fails when
                    // Obrigatorio is true.
                    if (UtilPoco.Limpar(conteudo.Trim()).Trim().Length == 0 && Obrigatorio)
                    {
                        retorno += "Campo obrigatório. \n";
                    }

                    // Messages are joined with "\n"; an empty string means the value passed every
                    // check.
                    return retorno;

                }
                else
                {
                    // Without TA_TIPO_METADATA nothing is validated, even if VW_TIPO_METADATA is
                    // loaded.
                    return "";
                }
            }

        }

		#region IRLMetadata Members

		/// <summary>
		/// The object-level error of IDataErrorInfo is always empty; all messages come from the
		/// indexer.
		/// </summary>
		public string Error
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Maps straight onto the primary key column.
		/// </summary>
		public long ChavePrimaria
		{
			get
			{
				return CO_SEQ_DOCUMENTO_METADATA;
			}
			set
			{
				CO_SEQ_DOCUMENTO_METADATA = value;
			}
		}

		public object Conteudo
		{
			get
			{
                return TX_CONTEUDO;
			}
			set
			{
                // The value is turned into text with ToString; a null value throws
                // NullReferenceException.
                TX_CONTEUDO = value.ToString();
			}
		}

		/// <summary>
		/// Assigning goes through the CO_DOCUMENTO_METADATA_PAI setter, so a loaded parent with
		/// another key is dropped.
		/// </summary>
		public long? CodigoPai
		{
			get
			{
                return CO_DOCUMENTO_METADATA_PAI;
			}
			set
			{
                CO_DOCUMENTO_METADATA_PAI = value;
			}
		}

		public int? CodigoRLGrupoDados
		{
			get
			{
                return CO_PTD_GRUPO_DADOS;
			}
			set
			{
                CO_PTD_GRUPO_DADOS = value;
			}
		}

		public List<IRLMetadata> Filhos
		{
			get
			{
				// The getter builds a new list on each read. Adding to or removing from it leaves
				// RL_DOCUMENTO_METADATA_FILHOS unchanged.
				return this.RL_DOCUMENTO_METADATA_FILHOS.Cast<IRLMetadata>().ToList();
			}
			set
			{
                // Each element is cast to RL_DOCUMENTO_METADATA, so any other IRLMetadata type
                // throws InvalidCastException once the list is built. A null list throws
                // ArgumentNullException.
                this.RL_DOCUMENTO_METADATA_FILHOS = value.Cast<RL_DOCUMENTO_METADATA>().ToList();
			}
		}

		public IRLMetadata Pai
		{
			get
			{
				return RL_DOCUMENTO_METADATA_PAI;
			}
			set
			{
                // Null is accepted; any IRLMetadata that is not RL_DOCUMENTO_METADATA throws
                // InvalidCastException.
                RL_DOCUMENTO_METADATA_PAI = (RL_DOCUMENTO_METADATA)value;
			}
		}

		public bool PermiteRepetir
		{
			get
			{
				return _permiteRepetir;
			}
			set
			{
				_permiteRepetir = value;
			}
		}

		/// <summary>
		/// The indexer reads this flag and may overwrite it from RlTipoDocMetadata.
		/// </summary>
		public bool Obrigatorio
		{
			get
			{
				return _obrigatorio;
			}
			set
			{
				_obrigatorio = value;
			}
		}

		public object CodigoEntidadeRelacionada
		{
			get
			{
                return CO_DOCUMENTO;
			}
			set
			{
                // Convert.ToInt64 accepts numeric types and numeric strings; null becomes 0. The
                // value then goes through the CO_DOCUMENTO setter, which may drop TB_DOCUMENTOS.
                CO_DOCUMENTO = Convert.ToInt64(value);
			}
		}

		public bool Ativo
		{
			get
			{
                return ST_ATIVO;
			}
			set
			{
                ST_ATIVO = value;
			}
		}

		public short CodigoMetadata
		{
			get
			{
                return CO_METADATA;
			}
			set
			{
                // Goes through the CO_METADATA setter, so a VW_TIPO_METADATA with another code is
                // dropped.
                CO_METADATA = value;
			}
		}
		#endregion
	}
}
