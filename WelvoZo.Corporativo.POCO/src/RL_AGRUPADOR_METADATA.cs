/*
 * Holds one typed value attached to a grouping and a metadata type, plus a parent/child tree of
 * such entries, for serialization and for the IRLMetadata contract. A value stays in at most one
 * of three columns: date, number or text. Conteudo and ConteudoMascarado both write through
 * SetConteudo. SetConteudo reads VW_TIPO_METADATA to pick the column, so the type (or
 * ITipoMetadata) should be set before the content. GetError validates the stored value against the
 * type's required flag and its regex rules, and IDataErrorInfo reads those messages through Error
 * and the indexer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Util.Attributes;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Util;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the
    /// parent/child references in RL_AGRUPADOR_METADATA_PAI and RL_AGRUPADOR_METADATA_FILHOS can
    /// form cycles without endless serialization.
    /// </summary>
    [Serializable, DataContract(IsReference = true)]
    [KnownType(typeof(TB_AGRUPADOR))]
    [KnownType(typeof(VW_TIPO_METADATA))]
    [KnownType(typeof(RL_AGRUPADOR_METADATA))]
    public class RL_AGRUPADOR_METADATA : IDataErrorInfo, IRLMetadata
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual int CO_GRUPO
        {
            get { return _cO_GRUPO; }
            set
            {
                // A changed key drops a loaded TB_AGRUPADOR whose own key differs, so the id and
                // the object never disagree. For example, with TB_AGRUPADOR.CO_SEQ_GRUPO = 5,
                // setting 7 nulls the navigation, while setting 5 again changes nothing.
                if (_cO_GRUPO != value)
                {
                    if (TB_AGRUPADOR != null && TB_AGRUPADOR.CO_SEQ_GRUPO != value)
                    {
                        TB_AGRUPADOR = null;
                    }
                    _cO_GRUPO = value;
                }
            }
        }
        private int _cO_GRUPO;
    
        [DataMember]
        public virtual short CO_METADATA
        {
            get { return _cO_METADATA; }
            set
            {
                if (_cO_METADATA != value)
                {
                    // Same key/navigation sync as CO_GRUPO, here against
                    // VW_TIPO_METADATA.CO_SEQ_METADATA.
                    if (VW_TIPO_METADATA != null && VW_TIPO_METADATA.CO_SEQ_METADATA != value)
                    {
                        VW_TIPO_METADATA = null;
                    }
                    _cO_METADATA = value;
                }
            }
        }
        private short _cO_METADATA;
    
        [DataMember]
        public virtual Nullable<long> NU_CONTEUDO { get; set; }
    
        [PrimaryKey]
        [DataMember]
        public virtual long CO_SEQ_AGRUPADOR_METADATA { get; set; }
    
        [DataMember]
        public virtual Nullable<long> CO_AGRUPADOR_METADATA_PAI
        {
            get { return _cO_AGRUPADOR_METADATA_PAI; }
            set
            {
                if (_cO_AGRUPADOR_METADATA_PAI != value)
                {
                    // The comparison is lifted to long?, so setting the parent key to null also
                    // counts as a mismatch and clears a loaded parent object.
                    if (RL_AGRUPADOR_METADATA_PAI != null && RL_AGRUPADOR_METADATA_PAI.CO_SEQ_AGRUPADOR_METADATA != value)
                    {
                        RL_AGRUPADOR_METADATA_PAI = null;
                    }
                    _cO_AGRUPADOR_METADATA_PAI = value;
                }
            }
        }
        private Nullable<long> _cO_AGRUPADOR_METADATA_PAI;
    
        [DataMember]
        public virtual Nullable<DateTime> DT_CONTEUDO { get; set; }
    
        [DataMember]
        public virtual string DS_CONTEUDO { get; set; }
    
        [DataMember]
        public virtual bool ST_ATIVO { get; set; }
    
        [DataMember]
        public virtual Nullable<int> CO_TG_GRUPO_DADOS { get; set; }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Navigation setters only swap the reference. They do not copy the object's key back into
        /// CO_GRUPO, so the key and the object can be set independently.
        /// </summary>
        [DataMember]
        public virtual TB_AGRUPADOR TB_AGRUPADOR
        {
            get { return _tB_AGRUPADOR; }
            set
            {
                if (!ReferenceEquals(_tB_AGRUPADOR, value))
                {
                    _tB_AGRUPADOR = value;
                }
            }
        }
        private TB_AGRUPADOR _tB_AGRUPADOR;
    
        [DataMember]
        public virtual VW_TIPO_METADATA VW_TIPO_METADATA
        {
            get { return _vW_TIPO_METADATA; }
            set
            {
                if (!ReferenceEquals(_vW_TIPO_METADATA, value))
                {
                    _vW_TIPO_METADATA = value;
                }
            }
        }
        private VW_TIPO_METADATA _vW_TIPO_METADATA;
    
        [DataMember]
        public virtual ICollection<RL_AGRUPADOR_METADATA> RL_AGRUPADOR_METADATA_FILHOS
        {
    
            // Created lazily, so reads never return null. A null assigned through the setter is
            // replaced by a fresh empty list on the next read.
            get
            {
                if (_rL_AGRUPADOR_METADATA_FILHOS == null)
                {
                    _rL_AGRUPADOR_METADATA_FILHOS = new List<RL_AGRUPADOR_METADATA>();
                }	
                return _rL_AGRUPADOR_METADATA_FILHOS;
            }
            set
            {
                if (!ReferenceEquals(_rL_AGRUPADOR_METADATA_FILHOS, value))
                {
                    _rL_AGRUPADOR_METADATA_FILHOS = value;
                }
            }
        }
        private ICollection<RL_AGRUPADOR_METADATA> _rL_AGRUPADOR_METADATA_FILHOS;
    
        [DataMember]
        public virtual RL_AGRUPADOR_METADATA RL_AGRUPADOR_METADATA_PAI
        {
            get { return _rL_AGRUPADOR_METADATA_PAI; }
            set
            {
                if (!ReferenceEquals(_rL_AGRUPADOR_METADATA_PAI, value))
                {
                    _rL_AGRUPADOR_METADATA_PAI = value;
                }
            }
        }
        private RL_AGRUPADOR_METADATA _rL_AGRUPADOR_METADATA_PAI;

        #endregion

        #region Propriedades Implementadas de IRLMetadata

        /// <summary>
        /// The setter copies seven properties into a new VW_TIPO_METADATA instead of keeping the
        /// given object. Anything else the source carries is not brought across. Assigning null
        /// clears the type, and SetConteudo then falls back to picking the column by runtime type.
        /// </summary>
        [DataMember]
        public ITipoMetadata ITipoMetadata
        {
            get { return this.VW_TIPO_METADATA; }
            set
            {
                if (value != null)
                {
                    this.VW_TIPO_METADATA = new VW_TIPO_METADATA
                    {
                        Codigo = value.Codigo,
                        Descricao = value.Descricao,
                        DescricaoFinal = value.DescricaoFinal,
                        DescricaoUsuario = value.DescricaoUsuario,
                        Mascara = value.Mascara,
                        Tamanho = value.Tamanho,
                        Tipo = value.Tipo
                    };
                }
                else { this.VW_TIPO_METADATA = null; }
            }
        }

        public long ChavePrimaria
        {
            get { return this.CO_SEQ_AGRUPADOR_METADATA; }
            set { this.CO_SEQ_AGRUPADOR_METADATA = value; }
        }

        private string conteudoMascarado;
        /// <summary>
        /// The text last typed in wins over the stored value. Without it, the stored value is
        /// formatted: a date as dd/MM/yyyy, anything else with ToString.
        /// </summary>
        public string ConteudoMascarado
        {
            get
            {
                if (conteudoMascarado != null)
                {
                    return conteudoMascarado;
                }

                if (this.Conteudo != null)
                {
                    if (this.Conteudo is DateTime)
                        return ((DateTime)this.Conteudo).ToString("dd/MM/yyyy");

                    return this.Conteudo.ToString();
                }

                return null;
            }

            // The raw text is cached before parsing. This order lets SetConteudo overwrite the
            // cache with an empty string, and it keeps unparseable input visible so GetError can
            // report "Formato inválido.".
            set
            {
                this.conteudoMascarado = value;
                this.SetConteudo(value);
            }
        }

        /// <summary>
        /// Reads in a fixed order: date, then number, then non-empty text. An empty DS_CONTEUDO
        /// reads as null.
        /// </summary>
        public object Conteudo
        {
            get
            {
                if (this.DT_CONTEUDO.HasValue)
                    return DT_CONTEUDO;
                if (this.NU_CONTEUDO.HasValue)
                    return NU_CONTEUDO;
                if (!string.IsNullOrEmpty(DS_CONTEUDO))
                    return DS_CONTEUDO;
                return null;
            }
            set
            {
                // Clearing the cached text makes ConteudoMascarado reformat from the newly stored
                // value.
                this.conteudoMascarado = null;
                this.SetConteudo(value);
            }
        }

        public long? CodigoPai
        {
            get { return this.CO_AGRUPADOR_METADATA_PAI; }
            set { CO_AGRUPADOR_METADATA_PAI = value; }
        }

        public int? CodigoRLGrupoDados
        {
            get { return this.CO_TG_GRUPO_DADOS; }
            set { this.CO_TG_GRUPO_DADOS = value; }
        }

        /// <summary>
        /// Each read builds a new list, so adding to the returned list does not change the
        /// children. The setter throws if the list is null or holds an IRLMetadata of another
        /// class.
        /// </summary>
        public List<IRLMetadata> Filhos
        {
            get { return RL_AGRUPADOR_METADATA_FILHOS.Cast<IRLMetadata>().ToList(); }
            set { RL_AGRUPADOR_METADATA_FILHOS = value.Cast<RL_AGRUPADOR_METADATA>().ToList(); }
        }

        public IRLMetadata Pai
        {
            get { return this.RL_AGRUPADOR_METADATA_PAI; }
            // The cast throws for any other IRLMetadata implementation; null passes through.
            set { this.RL_AGRUPADOR_METADATA_PAI = (RL_AGRUPADOR_METADATA)value; }
        }

        private bool _permiteRepetir = false;
        public bool PermiteRepetir
        {
            get { return _permiteRepetir; }
            set { _permiteRepetir = value; }
        }

        private bool _obrigatorio = false;
        public bool Obrigatorio
        {
            get { return _obrigatorio; }
            set { _obrigatorio = value; }
        }

        private bool _isMasked = false;
        public bool IsMasked
        {
            get { return _isMasked; }
            set { _isMasked = value; }
        }

        private bool _isReadOnly = false;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        public object CodigoEntidadeRelacionada
        {
            get { return this.CO_GRUPO; }
            // This is an unboxing cast, so only a boxed int works. A boxed long or a null throws.
            set { this.CO_GRUPO = (int)value; }
        }

        public bool Ativo
        {
            get { return this.ST_ATIVO; }
            set { this.ST_ATIVO = value; }
        }

        public short CodigoMetadata
        {
            get { return this.CO_METADATA; }
            set { this.CO_METADATA = value; }
        }

        public string Error
        {
            // Returns the same whole-object message as the per-column indexer.
            get { return this.GetError(); }
        }

        private void SetConteudo(object value)
        {
            // All three columns are cleared first, so at most one holds a value afterwards. Input
            // that matches no branch leaves the content empty.
            this.DT_CONTEUDO = null;
            this.NU_CONTEUDO = null;
            this.DS_CONTEUDO = null;

            if (VW_TIPO_METADATA != null)
            {
                switch (VW_TIPO_METADATA.Tipo)
                {
                    case TipoMetadata.NUMERO:
                    case TipoMetadata.MOEDA:

                        // Strings go through long.TryParse. Text such as "12,50" fails and leaves
                        // NU_CONTEUDO null. Of the non-string types, only long and int are stored;
                        // others such as decimal are ignored.
                        if (value is string)
                        {
                            long conteudo;
                            if (!long.TryParse(value.ToString(), out conteudo))
                                break;
                            this.NU_CONTEUDO = conteudo;

                            break;
                        }

                        if (value is long || value is int)
                        {
                            this.NU_CONTEUDO = Convert.ToInt64(value);
                            break;
                        }

                        break;

                    case TipoMetadata.DATA:

                        if (value is string)
                        {
                            string conteudo;

                            // Text is first passed through UtilPoco.Limpar with the type's mask
                            // when one exists, and is used as given otherwise.
                            if (!string.IsNullOrEmpty(this.VW_TIPO_METADATA.DS_MASCARA))
                                conteudo = Util.UtilPoco.Limpar(value.ToString(), this.VW_TIPO_METADATA.DS_MASCARA);
                            else
                                conteudo = value.ToString();

                            // Eight characters are read as ddMMyyyy: the day from positions 0–1,
                            // the month from 2–3 and the year from 4–7. Trim only applies to the
                            // length check. A bad number or an impossible day is swallowed, which
                            // leaves DT_CONTEUDO null.
                            if (conteudo.Trim().Length == 8)
                            {
                                try
                                {
                                    this.DT_CONTEUDO = new DateTime(
                                        int.Parse(conteudo.Substring(4, 4)),
                                        int.Parse(conteudo.Substring(2, 2)),
                                        int.Parse(conteudo.Substring(0, 2))
                                    );
                                }
                                catch (Exception) { }

                                break;
                            }

                            // Empty text sets the cached text to empty instead of null, so
                            // ConteudoMascarado reads "" and GetError's format check does not
                            // fire. Other lengths fall through, fail the DateTime test and store
                            // nothing.
                            if (string.IsNullOrEmpty(conteudo))
                            {
                                this.conteudoMascarado = string.Empty;
                                break;
                            }
                        }

                        // A boxed nullable with a value tests as DateTime, so both checks accept
                        // the same inputs, and null fails both.
                        if (value is DateTime || value is DateTime?)
                        {
                            this.DT_CONTEUDO = (DateTime)value;
                        }

                        break;

                    case TipoMetadata.LOGICO:
                    case TipoMetadata.TEXTOFIXO:
                    case TipoMetadata.TEXTOVARIAVEL:
                    case TipoMetadata.TEXTOLONGO:
                    case TipoMetadata.DOMINIO:

                        // Only strings are stored for these types, so a bool passed for LOGICO is
                        // dropped.
                        if (value is string)
                        {
                            this.DS_CONTEUDO = value.ToString();
                        }

                        break;
                }                
            }
            else
            {
                // With no metadata type, the runtime type of value alone picks the column. Values
                // that are not DateTime, long, int or string are ignored.
                if (value is DateTime)
                {
                    this.DT_CONTEUDO = (DateTime)value;
                    return;
                }

                if (value is long || value is int)
                {
                    this.NU_CONTEUDO = Convert.ToInt64(value);
                    return;
                }

                if (value is string)
                {
                    this.DS_CONTEUDO = value.ToString();
                }
            }
        }
        #endregion

        #region IDataErrorInfo
        
        public string this[string columnName]
        {
            // columnName is ignored, so every column shows the same combined message.
            get { return this.GetError(); }
        }

        private string GetError()
        {
			// Without a metadata type there is nothing to validate against, so the entry always
			// counts as valid.
			if (VW_TIPO_METADATA == null)
				return null;

            var retorno = new StringBuilder();
            string conteudo = string.Empty;

            // Only content that reads as a string is checked against the mask and the regex rules.
            // Numbers and dates skip them.
            if (this.Obrigatorio && this.Conteudo == null)
                retorno.AppendLine("Campo obrigatório.");

            else if (this.Conteudo is string)
            {
                if(!string.IsNullOrEmpty(VW_TIPO_METADATA.DS_MASCARA))
                    conteudo = Util.UtilPoco.Limpar(this.Conteudo.ToString(), VW_TIPO_METADATA.DS_MASCARA);
                else
                    conteudo = Conteudo.ToString();

                // A value that is only mask characters becomes empty after cleaning and still
                // fails a required field.
                if (this.Obrigatorio && conteudo.Trim().Length == 0)
                    retorno.AppendLine("Campo obrigatório.");

                foreach (var regraValidacao in VW_TIPO_METADATA.TA_REGRA_VALID.ToList())
                {
                    // Each rule is tested against the cleaned text, and DOMINIO types skip every
                    // rule. Each failure adds its own line, so several rules can fail at once.
                    if (!Regex.IsMatch(conteudo, regraValidacao.TX_REGULAR_EXP) && VW_TIPO_METADATA.Tipo != TipoMetadata.DOMINIO)
                    {
                        retorno.AppendLine(string.Format("A regra de validação {0} não esta válida. \n", regraValidacao.DS_DESCRICAO));
                    }
                }
            }

            // Catches text that was kept but could not be parsed. For example, "abc" on a NUMERO
            // type leaves Conteudo null. If the field is also required, "Campo obrigatório." comes
            // first, followed by "Formato inválido.".
            if (!string.IsNullOrEmpty(this.ConteudoMascarado) && this.Conteudo == null)
                retorno.AppendLine("Formato inválido.");
            

            // Null means valid. Otherwise the result holds every message, one per line.
            return retorno.Length > 0 ? retorno.ToString() : null;
        }
        #endregion
    }
}
