/*
 * Links a product to a document type and builds a tree of such links through a parent key, a
 * parent reference and a child collection, with per-link flags, an order number and a main
 * metadata key. Key setters drop a loaded reference whose own key no longer matches. Collection
 * getters create empty lists on demand, so callers can add items without null checks. An
 * observable copy of the children raises change notifications. Only members marked DataMember
 * travel through the data contract, so IsSelecionado, IsHabilitado and Level do not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Collections.ObjectModel;
namespace WelvoZo.Corporativo.POCO
{ 
    /// <summary>
    /// With IsReference=true the serializer writes each object once and refers to it afterwards.
    /// The parent/child and metadata back-references need this to avoid endless recursion. The
    /// class lists itself as a known type because those references point to the same type.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]

    [KnownType(typeof(TB_TIPO_DOCUMENTO))]
    [KnownType(typeof(RL_PRODUTO_TIPODOC_METADATA))]
    [KnownType(typeof(TA_TIPO_METADATA))]
    [KnownType(typeof(RL_PRODUTO_TIPODOCUMENTO))]
    [KnownType(typeof(TB_PRODUTO))]
    [KnownType(typeof(TB_PROPOSTA))]
    [KnownType(typeof(RL_PTD_GRUPO_DADOS))]
    [KnownType(typeof(TB_INTEGRACAO))]
    public class RL_PRODUTO_TIPODOCUMENTO
    {
        /// <summary>
        /// These fields carry no DataMember, so they are outside the data contract and hold default
        /// values after deserialization.
        /// </summary>
        private bool _isselecionado;
        private bool _isHabilitado;
        private int _level;

        #region Primitive Properties
        /// <summary>
        /// Child rows hold this value in CO_PRODUTO_TIPODOC_PAI, and RL_PRODUTO_TIPODOC_METADATA
        /// compares its CO_PRODUTO_TIPODOC against it.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_PRODUTO_TIPODOC
        {
            get;
            set;
        }
        private short _cO_PRODUTO;
        [DataMember]
        public virtual short CO_PRODUTO
        {
            get { return _cO_PRODUTO; }
            set
            {
                // Example: with TB_PRODUTO loaded as product 7, setting CO_PRODUTO to 9 nulls
                // TB_PRODUTO before storing 9. Setting 7 again changes nothing.
                if (_cO_PRODUTO != value)
                {
                    if (this.TB_PRODUTO != null && this.TB_PRODUTO.CO_SEQ_PRODUTO != value)
                    {
                        this.TB_PRODUTO = null;
                    }
                    _cO_PRODUTO = value;
                }
            }
        }
		/// <summary>
		/// Follows the same rule, checked against TB_TIPO_DOCUMENTO.CO_SEQ_TIPO_DOCUMENTO.
		/// </summary>
		private short _cO_TIPO_DOCUMENTO;
		[DataMember]
        public virtual short CO_TIPO_DOCUMENTO
        {
            get { return _cO_TIPO_DOCUMENTO; }
            set
            {
                if (_cO_TIPO_DOCUMENTO != value)
                {
                    if (this.TB_TIPO_DOCUMENTO != null && this.TB_TIPO_DOCUMENTO.CO_SEQ_TIPO_DOCUMENTO != value)
                    {
                        this.TB_TIPO_DOCUMENTO = null;
                    }
                    _cO_TIPO_DOCUMENTO = value;
                }
            }
        }
        /// <summary>
        /// Because CO_SEQ_PRODUTO_TIPODOC is an int, setting this key to null makes the lifted
        /// comparison true and clears a loaded parent. Null to null counts as equal and is skipped.
        /// </summary>
        private Nullable<int> _cO_PRODUTO_TIPODOC_PAI;
        [DataMember]
        public virtual Nullable<int> CO_PRODUTO_TIPODOC_PAI
        {
            get { return _cO_PRODUTO_TIPODOC_PAI; }
            set
            {
                if (_cO_PRODUTO_TIPODOC_PAI != value)
                {
                    if (RL_PRODUTO_TIPODOCUMENTO_PAI != null && RL_PRODUTO_TIPODOCUMENTO_PAI.CO_SEQ_PRODUTO_TIPODOC != value)
                    {
                        RL_PRODUTO_TIPODOCUMENTO_PAI = null;
                    }
                    _cO_PRODUTO_TIPODOC_PAI = value;
                }
            }
        }
        /// <summary>
        /// Paired with TA_TIPO_METADATA, not with any entry of RL_PRODUTO_TIPODOC_METADATA. A
        /// mismatching CO_SEQ_METADATA drops that reference.
        /// </summary>
        private Nullable<short> _cO_METADATA_PRINCIPAL;
        [DataMember]
        public virtual Nullable<short> CO_METADATA_PRINCIPAL
        {
            get { return _cO_METADATA_PRINCIPAL; }
            set
            {
                if (_cO_METADATA_PRINCIPAL != value)
                {
                    if (this.TA_TIPO_METADATA != null && this.TA_TIPO_METADATA.CO_SEQ_METADATA != value)
                    {
                        this.TA_TIPO_METADATA = null;
                    }
                    _cO_METADATA_PRINCIPAL = value;
                }
            }
        }
		[DataMember]
        public virtual Nullable<short> NU_ORDEM
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_ANEXO
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_POSSUI_ANEXO
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_RESTRITO
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_TIPIFICADOR
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_UNICO
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_DIGITALIZAR
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_MICROFILMAR
        {
            get;
            set;
        }
		[DataMember]
        public virtual bool ST_GUARDAR
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties
    
		/// <summary>
		/// Reference setters assign only when the instance differs, and they never update the
		/// matching key property.
		/// </summary>
		private TB_TIPO_DOCUMENTO _tB_TIPO_DOCUMENTO;
        [DataMember]
        public virtual TB_TIPO_DOCUMENTO TB_TIPO_DOCUMENTO
        {
            get
            {
                return _tB_TIPO_DOCUMENTO;
            }
            set
            {
                if (!ReferenceEquals(_tB_TIPO_DOCUMENTO, value))
                {
                    _tB_TIPO_DOCUMENTO = value;
                }
            }
        }
        /// <summary>
        /// Created lazily on first read. Assigning null is allowed, and the next read replaces it
        /// with a fresh empty List, so the getter never returns null.
        /// </summary>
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
		private TA_TIPO_METADATA _tA_TIPO_METADATA;
        [DataMember]
        public virtual TA_TIPO_METADATA TA_TIPO_METADATA
        {
            get
            {
                return _tA_TIPO_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_tA_TIPO_METADATA, value))
                {
                    _tA_TIPO_METADATA = value;
                }
            }
        }
        /// <summary>
        /// Children of this node. Nothing here keeps their CO_PRODUTO_TIPODOC_PAI or
        /// RL_PRODUTO_TIPODOCUMENTO_PAI in step with membership, so the caller has to keep both
        /// sides aligned.
        /// </summary>
        private ICollection<RL_PRODUTO_TIPODOCUMENTO> _rL_PRODUTO_TIPODOCUMENTO_FILHOS;
        [DataMember]
        public virtual ICollection<RL_PRODUTO_TIPODOCUMENTO> RL_PRODUTO_TIPODOCUMENTO_FILHOS
        {
            get
            {
                if (_rL_PRODUTO_TIPODOCUMENTO_FILHOS == null)
                {
                    _rL_PRODUTO_TIPODOCUMENTO_FILHOS = new List<RL_PRODUTO_TIPODOCUMENTO>();
                }
                return _rL_PRODUTO_TIPODOCUMENTO_FILHOS;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO_FILHOS, value))
                {
                    _rL_PRODUTO_TIPODOCUMENTO_FILHOS = value;
                }
            }
        }
		/// <summary>
		/// Assigning the parent does not set CO_PRODUTO_TIPODOC_PAI. The key setter is the only
		/// place that clears this reference automatically.
		/// </summary>
		private RL_PRODUTO_TIPODOCUMENTO _rL_PRODUTO_TIPODOCUMENTO_PAI;
        [DataMember]
        public virtual RL_PRODUTO_TIPODOCUMENTO RL_PRODUTO_TIPODOCUMENTO_PAI
        {
            get
            {
                return _rL_PRODUTO_TIPODOCUMENTO_PAI;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO_PAI, value))
                {
                    _rL_PRODUTO_TIPODOCUMENTO_PAI = value;
                }
            }
        }
		private TB_PRODUTO _tB_PRODUTO;
        [DataMember]
        public virtual TB_PRODUTO TB_PRODUTO
        {
            get
            {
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
        /// <summary>
        /// Uses the same lazy empty-list pattern as the other collections.
        /// </summary>
        private ICollection<TB_PROPOSTA> _tB_PROPOSTA;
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
        private ICollection<RL_PTD_GRUPO_DADOS> _rL_PTD_GRUPO_DADOS;
        [DataMember]
        public virtual ICollection<RL_PTD_GRUPO_DADOS> RL_PTD_GRUPO_DADOS
        {
            get
            {
                if (_rL_PTD_GRUPO_DADOS == null)
                {
                    _rL_PTD_GRUPO_DADOS = new List<RL_PTD_GRUPO_DADOS>();
                }
                return _rL_PTD_GRUPO_DADOS;
            }
            set
            {
                if (!ReferenceEquals(_rL_PTD_GRUPO_DADOS, value))
                {
                    _rL_PTD_GRUPO_DADOS = value;
                }
            }
        }
        private ICollection<TB_INTEGRACAO> _tB_INTEGRACAO;
        [DataMember]
        public virtual ICollection<TB_INTEGRACAO> TB_INTEGRACAO
        {
            get
            {
                if (_tB_INTEGRACAO == null)
                {
                    _tB_INTEGRACAO = new List<TB_INTEGRACAO>();
                }
                return _tB_INTEGRACAO;
            }
            set
            {
                if (!ReferenceEquals(_tB_INTEGRACAO, value))
                {
                    _tB_INTEGRACAO = value;
                }
            }
        }
        /// <summary>
        /// Built once, on first read, as a copy of the items in RL_PRODUTO_TIPODOCUMENTO_FILHOS at
        /// that moment, so later changes to either collection do not reach the other. Unlike the
        /// other members it is not virtual, and its setter has no reference check. Setting it to
        /// null makes the next read copy the current children again.
        /// </summary>
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _rL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS;
        [DataMember]
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> RL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS
        {
            get
            {
                if (_rL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS == null)
                {
                    _rL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(RL_PRODUTO_TIPODOCUMENTO_FILHOS);
                }
                return _rL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS;
            }
            set
            {
                _rL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS = value;
            }
        }

        #endregion


        /// <summary>
        /// A plain flag outside the data contract.
        /// </summary>
        public bool IsSelecionado { get { return _isselecionado; } set { _isselecionado = value;} }

        /// <summary>
        /// Determina se o tipo de documento está habilitado para seleção.
        /// </summary>
        /// <value><c>true</c> if this instance is habilitado; otherwise, <c>false</c>.</value>
        public bool IsHabilitado { get { return !_isselecionado; } set { _isHabilitado = value; } }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        /// <value>The level.</value>
        public int Level { get { return _level; } set { _level = value; } }
    }
}
