/*
 * Holds one document record as a serializable data object: scalar columns, references to related
 * records, and display helpers derived from them. Key-typed properties such as CO_PROTIPODOC or
 * CO_DOCUMENTO_PAI drop their loaded reference object when set to a key that no longer matches it,
 * so scalar and reference do not disagree after a key change. Setting a reference object does not
 * update its key. Collection references are created empty on first read. The custom region returns
 * values read from the loaded VW_PRODUTO_TIPO_DOCUMENTO or metadata list when present, falls back
 * to private serialized fields otherwise, and hands validation text to PocoUtil.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity. The parent/child
    /// pair TB_DOCUMENTOS_PAI and TB_DOCUMENTOS_FILHOS and other back-references therefore
    /// serialize as references instead of recursing without end. The KnownType list lets the
    /// related types appear in the serialized graph.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_TRAMITE))]
    [KnownType(typeof(RL_DOC_GRUPO))]
    [KnownType(typeof(RL_DOCUMENTO_METADATA))]
    [KnownType(typeof(TB_MALOTE_ITENS))]
    [KnownType(typeof(VW_UNIDADE))]
    [KnownType(typeof(VW_USUARIO))]
    [KnownType(typeof(VW_PRODUTO_TIPO_DOCUMENTO))]
    [KnownType(typeof(TA_DOCUMENTO_ARQUIVO))]
    [KnownType(typeof(VW_IMAGEM_DOCUMENTO))]
    [KnownType(typeof(TB_ETIQUETA_IMPRESSAO))]
    [KnownType(typeof(TB_DOCUMENTO_CONFERENCIA))]
    [KnownType(typeof(TB_HISTORICO))]
    [KnownType(typeof(TA_RFID))]
    [KnownType(typeof(TB_EMPRESTIMO_ITEM))]
    [KnownType(typeof(RL_PROTOCOLO_LEGADO))]
    [KnownType(typeof(TB_DOCUMENTO_FATURA_NEW))]
    [KnownType(typeof(RL_DOCUMENTO_AVISO_CHECKLIST))]
    [KnownType(typeof(TB_TIPO_AUTENTICACAO))]
    public class TB_DOCUMENTOS
    {
        #region Primitive Properties        
        /// <summary>
        /// Sequence key of the document and the source of NUMERO_FORMATADO. A child's
        /// CO_DOCUMENTO_PAI setter compares its new value with this key on its loaded parent.
        /// Members are virtual so a subclass can override them.
        /// </summary>
        [DataMember]
        [PrimaryKey]
    	public virtual long CO_SEQ_DOCUMENTO 
    	{ 
    	    get; 
    	    set;
    	}
    
    
    	/// <summary>
    	/// Nullable, so a document can exist without a parent key.
    	/// </summary>
    	private Nullable<long> _cO_DOCUMENTO_PAI;	
        [DataMember]
    	public virtual Nullable<long> CO_DOCUMENTO_PAI 
    	{ 
    	    get
    	    {
                return _cO_DOCUMENTO_PAI;
    	    }
    	    set 
    	    {
                // Only a real change runs the check below, so assigning the same key keeps the
                // loaded parent. When the loaded parent's key differs from the new value,
                // including a new value of null, the parent object is dropped. Example: parent
                // with key 10 loaded, value set to 12, TB_DOCUMENTOS_PAI becomes null; setting 10
                // again later does not bring it back.
                if (_cO_DOCUMENTO_PAI != value)
                {
                    if (TB_DOCUMENTOS_PAI != null)
                    {
                        if (TB_DOCUMENTOS_PAI.CO_SEQ_DOCUMENTO != value)
                        {
                            TB_DOCUMENTOS_PAI = null;
                        }
                    }
                    _cO_DOCUMENTO_PAI = value;
                }
            }
        }
    
    	private int _cO_PROTIPODOC;	
        [DataMember]
    	public virtual int CO_PROTIPODOC 
    	{ 
    	    get
    	    {
                return _cO_PROTIPODOC;
    	    }
    	    set 
    	    {
                if (_cO_PROTIPODOC != value)
                {
                    // Same rule for the product/document-type view: a loaded view with another
                    // CO_SEQ_PRODUTO_TIPODOC is cleared. Clearing it also changes what the
                    // metadata and description properties in the custom region return, since they
                    // fall back to their private fields once the view is null.
                    if (this.VW_PRODUTO_TIPO_DOCUMENTO != null && this.VW_PRODUTO_TIPO_DOCUMENTO.CO_SEQ_PRODUTO_TIPODOC != value) 
                    { 
                        this.VW_PRODUTO_TIPO_DOCUMENTO = null; 
                    }
                    _cO_PROTIPODOC = value;
                }
            }
        }
    
        [DataMember]
    	public virtual bool ST_ORIGINAL 
    	{ 
    	    get; 
    	    set;
    	}
    
        [DataMember]
    	public virtual Nullable<DateTime> DT_AUTENTICACAO 
    	{ 
    	    get; 
    	    set;
    	}
    
        [DataMember]
    	public virtual System.String ST_ORIGEM_ENTRADA 
    	{ 
    	    get; 
    	    set;
    	}
    
        [DataMember]
    	public virtual System.String ST_TIPO_ENTRADA 
    	{ 
    	    get; 
    	    set;
    	}
    
        [DataMember]
    	public virtual System.DateTime DT_CRIACAO 
    	{ 
    	    get; 
    	    set;
    	}
    
    
    	private Decimal _cO_USUARIO_CADASTRO;	
        [DataMember]
    	public virtual Decimal CO_USUARIO_CADASTRO 
    	{ 
    	    get
    	    {
                return _cO_USUARIO_CADASTRO;
    	    }
    	    set 
    	    {
                // The key is a Decimal. The loaded VW_USUARIO is dropped when its CO_SEQ_USUARIO
                // differs from the new value.
                if (_cO_USUARIO_CADASTRO != value)
                {
                    if (this.VW_USUARIO != null && this.VW_USUARIO.CO_SEQ_USUARIO != value) 
                    { 
                        this.VW_USUARIO = null; 
                    }
                    _cO_USUARIO_CADASTRO = value;
                }
            }
        }
    
    	private short _cO_UNIDADE_CADASTRO;	
        [DataMember]
    	public virtual short CO_UNIDADE_CADASTRO 
    	{ 
    	    get
    	    {
                return _cO_UNIDADE_CADASTRO;
    	    }
    	    set 
    	    {
                if (_cO_UNIDADE_CADASTRO != value)
                {
                    // Registration unit and origin unit both use VW_UNIDADE but through separate
                    // references. Each setter clears only its own, so changing CO_UNIDADE_CADASTRO
                    // leaves VW_UNIDADE_ORIGEM untouched.
                    if (VW_UNIDADE_CADASTRO != null && VW_UNIDADE_CADASTRO.CO_SEQ_UNIDADE != value)
                    {
                        VW_UNIDADE_CADASTRO = null;
                    }
                    _cO_UNIDADE_CADASTRO = value;
                }
            }
        }
    
    	private Nullable<short> _cO_UNIDADE_ORIGEM;	
        [DataMember]
    	public virtual Nullable<short> CO_UNIDADE_ORIGEM 
    	{ 
    	    get
    	    {
                return _cO_UNIDADE_ORIGEM;
    	    }
    	    set 
    	    {
                // Setting null clears a loaded VW_UNIDADE_ORIGEM whose key is not null, because
                // the lifted != operator treats null and a value as different.
                if (_cO_UNIDADE_ORIGEM != value)
                {
                    if (VW_UNIDADE_ORIGEM != null && VW_UNIDADE_ORIGEM.CO_SEQ_UNIDADE != value)
                    {
                        VW_UNIDADE_ORIGEM = null;
                    }
                    _cO_UNIDADE_ORIGEM = value;
                }
            }
        }
    
        [DataMember]
    	public virtual bool ST_POSSUI_IMAGEM 
    	{ 
    	    get; 
    	    set;
    	}
    
    
    	private Nullable<long> _cO_ULTIMO_TRAMITE;	
        [DataMember]
    	public virtual Nullable<long> CO_ULTIMO_TRAMITE 
    	{ 
    	    get
    	    {
                return _cO_ULTIMO_TRAMITE;
    	    }
    	    set 
    	    {
                if (_cO_ULTIMO_TRAMITE != value)
                {
                    // TB_TRAMITE_ULTIMO is a single reference kept apart from the TB_TRAMITE
                    // collection. Only that reference is cleared on a key mismatch; the collection
                    // is not touched.
                    if (TB_TRAMITE_ULTIMO != null)
                    {
                        if (TB_TRAMITE_ULTIMO.CO_SEQ_TRAMITE != value)
                        {
                            TB_TRAMITE_ULTIMO = null;
                        }
                    }
                    _cO_ULTIMO_TRAMITE = value;
                }
            }
        }
    
        [DataMember]
    	public virtual bool ST_ATIVO 
    	{ 
    	    get; 
    	    set;
    	}
    
        [DataMember]
    	public virtual int NU_IMAGENS 
    	{ 
    	    get; 
    	    set;
    	}
    
        [DataMember]
    	public virtual bool ST_TRATADO 
    	{ 
    	    get; 
    	    set;
    	}
    
    
    	private Nullable<short> _cO_TIPO_AUTENTICACAO;	
        [DataMember]
    	public virtual Nullable<short> CO_TIPO_AUTENTICACAO 
    	{ 
    	    get
    	    {
                return _cO_TIPO_AUTENTICACAO;
    	    }
    	    set 
    	    {
                if (_cO_TIPO_AUTENTICACAO != value)
                {
                    // Same clearing rule for the authentication type reference.
                    if (this.TB_TIPO_AUTENTICACAO != null && this.TB_TIPO_AUTENTICACAO.CO_SEQ_TIPO_AUTENTICACAO != value) 
                    { 
                        this.TB_TIPO_AUTENTICACAO = null; 
                    }
                    _cO_TIPO_AUTENTICACAO = value;
                }
            }
        }

        /// <summary>
        /// Cache for the formatted number; null or empty means it has not been computed yet.
        /// </summary>
        private string _nuFormatado;
        [DataMember]
        public string NUMERO_FORMATADO {
            get
            {
                // Computed on first read and cached, so later changes to CO_SEQ_DOCUMENTO do not
                // refresh it. Assigning null or an empty string forces a recomputation on the next
                // read. A read made before the key is set caches a number built from 0.
                if (String.IsNullOrEmpty(_nuFormatado))
                {
                    // The check digit comes from PocoUtil.CapturarDigito applied to the key
                    // narrowed to int.
                    var digitoVerificador = PocoUtil.CapturarDigito((int)this.CO_SEQ_DOCUMENTO);
                    // The key is padded with leading zeros to at least nine digits, followed by a
                    // hyphen and the digit. Example: key 1234 with digit d gives DC000001234-d. A
                    // key of ten or more digits is kept whole, since PadLeft never shortens a
                    // string.
                    _nuFormatado = String.Format("DC{0}-{1}", CO_SEQ_DOCUMENTO.ToString().PadLeft(9, '0'), digitoVerificador);
                }
                return _nuFormatado;
            }
            // A value assigned here, including one received through serialization, is returned as
            // is without recomputation.
            set { _nuFormatado = value; } 
        }

        /// <summary>
        /// Plain stored flag; nothing here derives it from TA_DOCUMENTO_ARQUIVO or keeps the two in
        /// step.
        /// </summary>
        [DataMember]
        public bool PossuiArquivo { get; set; }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Children of this document, each itself a TB_DOCUMENTOS whose parent reference may point
        /// back here; this cycle is why the contract keeps references.
        /// </summary>
        private ICollection<TB_DOCUMENTOS> _tB_DOCUMENTOS_FILHOS;
        [DataMember]
    	public virtual ICollection<TB_DOCUMENTOS> TB_DOCUMENTOS_FILHOS 
    	{
            get
            {
                // Lazy creation means the getter does not return null. Even after the setter
                // assigns null, the next read yields a new empty List. PossuiFilhos reads this
                // getter, so reading that property also creates the list.
                if (_tB_DOCUMENTOS_FILHOS == null)
                {
                    _tB_DOCUMENTOS_FILHOS = new List<TB_DOCUMENTOS>();
                }
                return _tB_DOCUMENTOS_FILHOS;
            }
            set
            {
                // Only a different instance replaces the field. The collection is stored as given,
                // and its items are not linked back to this document.
                if (!ReferenceEquals(_tB_DOCUMENTOS_FILHOS, value))
                {
                    _tB_DOCUMENTOS_FILHOS = value;
                }
            }
        }
    
        private TB_DOCUMENTOS _tB_DOCUMENTOS_PAI;
        [DataMember]
    	public virtual TB_DOCUMENTOS TB_DOCUMENTOS_PAI 
    	{
            get
            {
                return _tB_DOCUMENTOS_PAI;
            }
            set
            {
                // Setting the parent object does not write CO_DOCUMENTO_PAI, so callers that
                // replace the parent must set the key as well if the two have to match.
                if (!ReferenceEquals(_tB_DOCUMENTOS_PAI, value))
                {
                    _tB_DOCUMENTOS_PAI = value;
                }
            }
        }
    
        private TB_TRAMITE _tB_TRAMITE_ULTIMO;
        [DataMember]
    	public virtual TB_TRAMITE TB_TRAMITE_ULTIMO 
    	{
            get
            {
                return _tB_TRAMITE_ULTIMO;
            }
            set
            {
                if (!ReferenceEquals(_tB_TRAMITE_ULTIMO, value))
                {
                    _tB_TRAMITE_ULTIMO = value;
                }
            }
        }
    
        private ICollection<TB_TRAMITE> _tB_TRAMITE;
        [DataMember]
    	public virtual ICollection<TB_TRAMITE> TB_TRAMITE 
    	{
            get
            {
                if (_tB_TRAMITE == null)
                {
                    _tB_TRAMITE = new List<TB_TRAMITE>();
                }
                return _tB_TRAMITE;
            }
            set
            {
                if (!ReferenceEquals(_tB_TRAMITE, value))
                {
                    _tB_TRAMITE = value;
                }
            }
        }
    
        /// <summary>
        /// Exposed as List rather than ICollection, like TB_EMPRESTIMO_ITEM and
        /// RL_PROTOCOLO_LEGADO, so callers can use List-only members. It is created lazily like the
        /// others.
        /// </summary>
        private List<RL_DOC_GRUPO> _rL_DOC_GRUPO;
        [DataMember]
    	public virtual List<RL_DOC_GRUPO> RL_DOC_GRUPO 
    	{
            get
            {
                if (_rL_DOC_GRUPO == null)
                {
                    _rL_DOC_GRUPO = new List<RL_DOC_GRUPO>();
                }
                return _rL_DOC_GRUPO;
            }
            set
            {
                if (!ReferenceEquals(_rL_DOC_GRUPO, value))
                {
                    _rL_DOC_GRUPO = value;
                }
            }
        }
    
        private ICollection<RL_DOCUMENTO_METADATA> _rL_DOCUMENTO_METADATA;
        [DataMember]
    	public virtual ICollection<RL_DOCUMENTO_METADATA> RL_DOCUMENTO_METADATA 
    	{
            get
            {
                // ValorMetadataPrincipal searches this collection. Because the getter creates it
                // empty, that property sees zero items rather than null when nothing was loaded.
                if (_rL_DOCUMENTO_METADATA == null)
                {
                    _rL_DOCUMENTO_METADATA = new List<RL_DOCUMENTO_METADATA>();
                }
                return _rL_DOCUMENTO_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_rL_DOCUMENTO_METADATA, value))
                {
                    _rL_DOCUMENTO_METADATA = value;
                }
            }
        }
    
        private ICollection<TB_MALOTE_ITENS> _tB_MALOTE_ITENS;
        [DataMember]
    	public virtual ICollection<TB_MALOTE_ITENS> TB_MALOTE_ITENS 
    	{
            get
            {
                if (_tB_MALOTE_ITENS == null)
                {
                    _tB_MALOTE_ITENS = new List<TB_MALOTE_ITENS>();
                }
                return _tB_MALOTE_ITENS;
            }
            set
            {
                if (!ReferenceEquals(_tB_MALOTE_ITENS, value))
                {
                    _tB_MALOTE_ITENS = value;
                }
            }
        }
    
        private VW_UNIDADE _vW_UNIDADE_ORIGEM;
        [DataMember]
    	public virtual VW_UNIDADE VW_UNIDADE_ORIGEM 
    	{
            get
            {
                return _vW_UNIDADE_ORIGEM;
            }
            set
            {
                if (!ReferenceEquals(_vW_UNIDADE_ORIGEM, value))
                {
                    _vW_UNIDADE_ORIGEM = value;
                }
            }
        }
    
        private VW_UNIDADE _vW_UNIDADE_CADASTRO;
        [DataMember]
    	public virtual VW_UNIDADE VW_UNIDADE_CADASTRO 
    	{
            get
            {
                return _vW_UNIDADE_CADASTRO;
            }
            set
            {
                if (!ReferenceEquals(_vW_UNIDADE_CADASTRO, value))
                {
                    _vW_UNIDADE_CADASTRO = value;
                }
            }
        }
    
        private VW_USUARIO _vW_USUARIO;
        [DataMember]
    	public virtual VW_USUARIO VW_USUARIO 
    	{
            get
            {
                return _vW_USUARIO;
            }
            set
            {
                if (!ReferenceEquals(_vW_USUARIO, value))
                {
                    _vW_USUARIO = value;
                }
            }
        }
    
        /// <summary>
        /// Source for the metadata and description properties in the custom region. When null,
        /// those properties return their private fallback fields.
        /// </summary>
        private VW_PRODUTO_TIPO_DOCUMENTO _vW_PRODUTO_TIPO_DOCUMENTO;
        [DataMember]
    	public virtual VW_PRODUTO_TIPO_DOCUMENTO VW_PRODUTO_TIPO_DOCUMENTO 
    	{
            get
            {
                return _vW_PRODUTO_TIPO_DOCUMENTO;
            }
            set
            {
                if (!ReferenceEquals(_vW_PRODUTO_TIPO_DOCUMENTO, value))
                {
                    _vW_PRODUTO_TIPO_DOCUMENTO = value;
                }
            }
        }
    
        private ICollection<TA_DOCUMENTO_ARQUIVO> _tA_DOCUMENTO_ARQUIVO;
        [DataMember]
    	public virtual ICollection<TA_DOCUMENTO_ARQUIVO> TA_DOCUMENTO_ARQUIVO 
    	{
            get
            {
                if (_tA_DOCUMENTO_ARQUIVO == null)
                {
                    _tA_DOCUMENTO_ARQUIVO = new List<TA_DOCUMENTO_ARQUIVO>();
                }
                return _tA_DOCUMENTO_ARQUIVO;
            }
            set
            {
                if (!ReferenceEquals(_tA_DOCUMENTO_ARQUIVO, value))
                {
                    _tA_DOCUMENTO_ARQUIVO = value;
                }
            }
        }
    
        private ICollection<VW_IMAGEM_DOCUMENTO> _vW_IMAGEM_DOCUMENTO;
        [DataMember]
    	public virtual ICollection<VW_IMAGEM_DOCUMENTO> VW_IMAGEM_DOCUMENTO 
    	{
            get
            {
                if (_vW_IMAGEM_DOCUMENTO == null)
                {
                    _vW_IMAGEM_DOCUMENTO = new List<VW_IMAGEM_DOCUMENTO>();
                }
                return _vW_IMAGEM_DOCUMENTO;
            }
            set
            {
                if (!ReferenceEquals(_vW_IMAGEM_DOCUMENTO, value))
                {
                    _vW_IMAGEM_DOCUMENTO = value;
                }
            }
        }
    
        private ICollection<TB_ETIQUETA_IMPRESSAO> _tB_ETIQUETA_IMPRESSAO;
        [DataMember]
    	public virtual ICollection<TB_ETIQUETA_IMPRESSAO> TB_ETIQUETA_IMPRESSAO 
    	{
            get
            {
                if (_tB_ETIQUETA_IMPRESSAO == null)
                {
                    _tB_ETIQUETA_IMPRESSAO = new List<TB_ETIQUETA_IMPRESSAO>();
                }
                return _tB_ETIQUETA_IMPRESSAO;
            }
            set
            {
                if (!ReferenceEquals(_tB_ETIQUETA_IMPRESSAO, value))
                {
                    _tB_ETIQUETA_IMPRESSAO = value;
                }
            }
        }
    
        private ICollection<TB_DOCUMENTO_CONFERENCIA> _tB_DOCUMENTO_CONFERENCIA;
        [DataMember]
    	public virtual ICollection<TB_DOCUMENTO_CONFERENCIA> TB_DOCUMENTO_CONFERENCIA 
    	{
            get
            {
                if (_tB_DOCUMENTO_CONFERENCIA == null)
                {
                    _tB_DOCUMENTO_CONFERENCIA = new List<TB_DOCUMENTO_CONFERENCIA>();
                }
                return _tB_DOCUMENTO_CONFERENCIA;
            }
            set
            {
                if (!ReferenceEquals(_tB_DOCUMENTO_CONFERENCIA, value))
                {
                    _tB_DOCUMENTO_CONFERENCIA = value;
                }
            }
        }
    
        private ICollection<TB_HISTORICO> _tB_HISTORICO;
        [DataMember]
    	public virtual ICollection<TB_HISTORICO> TB_HISTORICO 
    	{
            get
            {
                if (_tB_HISTORICO == null)
                {
                    _tB_HISTORICO = new List<TB_HISTORICO>();
                }
                return _tB_HISTORICO;
            }
            set
            {
                if (!ReferenceEquals(_tB_HISTORICO, value))
                {
                    _tB_HISTORICO = value;
                }
            }
        }
    
        private ICollection<TA_RFID> _tA_RFID;
        [DataMember]
    	public virtual ICollection<TA_RFID> TA_RFID 
    	{
            get
            {
                if (_tA_RFID == null)
                {
                    _tA_RFID = new List<TA_RFID>();
                }
                return _tA_RFID;
            }
            set
            {
                if (!ReferenceEquals(_tA_RFID, value))
                {
                    _tA_RFID = value;
                }
            }
        }
        
        private List<TB_EMPRESTIMO_ITEM> _tB_EMPRESTIMO_ITEM;
        [DataMember]
    	public virtual List<TB_EMPRESTIMO_ITEM> TB_EMPRESTIMO_ITEM 
    	{
            get
            {
                if (_tB_EMPRESTIMO_ITEM == null)
                {
                    _tB_EMPRESTIMO_ITEM = new List<TB_EMPRESTIMO_ITEM>();
                }
                return _tB_EMPRESTIMO_ITEM;
            }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM, value))
                {
                    _tB_EMPRESTIMO_ITEM = value;
                }
            }
        }
    
        private List<RL_PROTOCOLO_LEGADO> _rL_PROTOCOLO_LEGADO;
        [DataMember]
    	public virtual List<RL_PROTOCOLO_LEGADO> RL_PROTOCOLO_LEGADO 
    	{
            get
            {
                if (_rL_PROTOCOLO_LEGADO == null)
                {
                    _rL_PROTOCOLO_LEGADO = new List<RL_PROTOCOLO_LEGADO>();
                }
                return _rL_PROTOCOLO_LEGADO;
            }
            set
            {
                if (!ReferenceEquals(_rL_PROTOCOLO_LEGADO, value))
                {
                    _rL_PROTOCOLO_LEGADO = value;
                }
            }
        }
    
        /// <summary>
        /// Single related record held only as a reference. No key property in this class is tied to
        /// it, so no setter here clears it.
        /// </summary>
        private TB_DOCUMENTO_FATURA_NEW _tB_DOCUMENTO_FATURA_NEW;
        [DataMember]
    	public virtual TB_DOCUMENTO_FATURA_NEW TB_DOCUMENTO_FATURA_NEW 
    	{
            get
            {
                return _tB_DOCUMENTO_FATURA_NEW;
            }
            set
            {
                if (!ReferenceEquals(_tB_DOCUMENTO_FATURA_NEW, value))
                {
                    _tB_DOCUMENTO_FATURA_NEW = value;
                }
            }
        }
    
        private ICollection<RL_DOCUMENTO_AVISO_CHECKLIST> _rL_DOCUMENTO_AVISO_CHECKLIST;
        [DataMember]
    	public virtual ICollection<RL_DOCUMENTO_AVISO_CHECKLIST> RL_DOCUMENTO_AVISO_CHECKLIST 
    	{
            get
            {
                if (_rL_DOCUMENTO_AVISO_CHECKLIST == null)
                {
                    _rL_DOCUMENTO_AVISO_CHECKLIST = new List<RL_DOCUMENTO_AVISO_CHECKLIST>();
                }
                return _rL_DOCUMENTO_AVISO_CHECKLIST;
            }
            set
            {
                if (!ReferenceEquals(_rL_DOCUMENTO_AVISO_CHECKLIST, value))
                {
                    _rL_DOCUMENTO_AVISO_CHECKLIST = value;
                }
            }
        }
    
        /// <summary>
        /// Cleared by the CO_TIPO_AUTENTICACAO setter on a key mismatch; setting it here does not
        /// change that key.
        /// </summary>
        private TB_TIPO_AUTENTICACAO _tB_TIPO_AUTENTICACAO;
        [DataMember]
    	public virtual TB_TIPO_AUTENTICACAO TB_TIPO_AUTENTICACAO 
    	{
            get
            {
                return _tB_TIPO_AUTENTICACAO;
            }
            set
            {
                if (!ReferenceEquals(_tB_TIPO_AUTENTICACAO, value))
                {
                    _tB_TIPO_AUTENTICACAO = value;
                }
            }
        }
    
        #endregion

        #region Propriedades Customizadas - DO NOT Delete
        /// <summary>
        /// DataMember sits on the private field, so the fallback value travels with the object even
        /// though the public property may compute a different value from the view.
        /// </summary>
        [DataMember]
        private short codigoMetadataPrincipal;
        public short CodigoMetadataPrincipal
        {
            get
            {
                // Prefers the view's CO_METADATA_PRINCIPAL when the view is loaded and that value
                // is present, otherwise the field. Example: a view with CO_METADATA_PRINCIPAL 7
                // returns 7 even after the setter stored 3. With no view, or a view whose value is
                // null, 3 is returned.
                if(this.VW_PRODUTO_TIPO_DOCUMENTO!=null)
                {
                    if(this.VW_PRODUTO_TIPO_DOCUMENTO.CO_METADATA_PRINCIPAL.HasValue)
                    {
                        return this.VW_PRODUTO_TIPO_DOCUMENTO.CO_METADATA_PRINCIPAL.Value;
                    }
                }
                return codigoMetadataPrincipal;
            }
            set { codigoMetadataPrincipal = value; }
        }
        [DataMember]
        private string descricaoMetadataPrincipal;
        public string DescricaoMetadataPrincipal
        {
            get
            {
                // Unlike CodigoMetadataPrincipal, a loaded view wins even when its
                // DS_DESCRICAO_FINAL is null. The fallback field is used only when no view is
                // loaded.
                if (this.VW_PRODUTO_TIPO_DOCUMENTO != null)
                {
                    return this.VW_PRODUTO_TIPO_DOCUMENTO.DS_DESCRICAO_FINAL; 
                }
                return descricaoMetadataPrincipal;
            }
            set { descricaoMetadataPrincipal = value; }
        }
        [DataMember]
        private string valorMetadataPrincipal;
        /// <summary>
        /// Metodo que retorna o valor da metada principal
        /// </summary>
        public string ValorMetadataPrincipal
        {
            get
            {
                // Needs both the view, which names the principal metadata code, and at least one
                // loaded metadata row.
                if (VW_PRODUTO_TIPO_DOCUMENTO != null && (RL_DOCUMENTO_METADATA != null && RL_DOCUMENTO_METADATA.Count > 0)) 
                { 
                    // The first row whose CodigoMetadata equals the view's CO_METADATA_PRINCIPAL
                    // supplies TX_CONTEUDO. With duplicates, only the first in collection order
                    // counts. When no row matches, the stored field is returned.
                    var metadata = RL_DOCUMENTO_METADATA.FirstOrDefault(n => n.CodigoMetadata == VW_PRODUTO_TIPO_DOCUMENTO.CO_METADATA_PRINCIPAL);
                    if (metadata != null)
                    {
                        return metadata.TX_CONTEUDO; 
                    }
                }
                return valorMetadataPrincipal;
            }
            set { valorMetadataPrincipal = value; }
        }
        [DataMember]
        private string descricaoProduto;
        public string DescricaoProduto
        {
            get
            {
                // The loaded view's NO_PRODUTO takes precedence even when it is null, the same
                // rule as DescricaoMetadataPrincipal.
                if (this.VW_PRODUTO_TIPO_DOCUMENTO != null)
                {
                    return this.VW_PRODUTO_TIPO_DOCUMENTO.NO_PRODUTO;
                }
                return descricaoProduto;
            }
            set { descricaoProduto = value; }
        }
        
        [DataMember]
        private string descricaoTipoDocumento;
        public string DescricaoTipoDocumento
        {
            get
            {
                // The loaded view's DS_TIPO_DOCUMENTO takes precedence in the same way; the
                // setter's value is seen only without a view.
                if (this.VW_PRODUTO_TIPO_DOCUMENTO != null)
                {
                    return this.VW_PRODUTO_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO; 
                }
                return descricaoTipoDocumento;
            }
            set { descricaoTipoDocumento = value; }
        }

        /// <summary>
        /// Plain stored flag; nothing in this class sets or reads it.
        /// </summary>
        [DataMember]
        public bool PermissaoAcesso { get; set; }

        /// <summary>
        /// Plain stored number; nothing in this class sets or reads it.
        /// </summary>
        [DataMember]
        public int Level { get; set; }

        [DataMember]
        private bool possuiFilhos;
        public bool PossuiFilhos
        {
            get
            {
                // True whenever children are loaded, whatever the stored flag says. The flag
                // matters only when the collection is empty, which lets a caller mark a document
                // as having children without loading them. Setting false has no effect while
                // children are present.
                if( TB_DOCUMENTOS_FILHOS != null && TB_DOCUMENTOS_FILHOS.Count > 0)
                {
                    return true;
                }
                return possuiFilhos;
            }
            set
            {
                possuiFilhos = value;
            }
        }

        /// <summary>
        /// Read-only alias of NU_IMAGENS, kept out of automatically generated fields by
        /// Display(AutoGenerateField = false).
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int QtdeImagens
        {
            get
            {
                return NU_IMAGENS;
            }
        }

        /// <summary>
        /// Whole-object error text computed on each read by PocoUtil.GetError. It is hidden from
        /// generated fields and has no DataMember, so it is not serialized.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Error
        {
            get
            {
                return PocoUtil.GetError(this);
            }
        }
        /// <summary>
        /// Per-column error text from PocoUtil.GetErroColumn, given this object and the column
        /// name, computed on each read.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn(this, columnName); }
        }
        #endregion
    }
}
