/*
 * Attaches one TA_TIPO_METADATA to an RL_PRODUTO_TIPODOCUMENTO link, with several boolean flags,
 * an optional TA_VALIDACAO and a collection of RL_PRODUTO_TIPODOC_METADATA_USUARIO rows. Both
 * CO_PRODUTO_TIPODOC and CO_METADATA carry PrimaryKey. Each of these keys is paired with a
 * reference that its setter drops when the reference's own key no longer matches. Principal is a
 * plain property outside the data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using Microsoft.Practices.EnterpriseLibrary.Validation;
namespace WelvoZo.Corporativo.POCO
{ 
    /// <summary>
    /// IsReference matters here because RL_PRODUTO_TIPODOCUMENTO holds these rows in a collection
    /// and each row points back to it. The serializer can only write that cycle with references.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TA_TIPO_METADATA))]
	[KnownType(typeof(TA_VALIDACAO))]
	[KnownType(typeof(RL_PRODUTO_TIPODOCUMENTO))]
	[KnownType(typeof(RL_PRODUTO_TIPODOC_METADATA_USUARIO))]
    public class RL_PRODUTO_TIPODOC_METADATA
    {
        #region Primitive Properties
		/// <summary>
		/// Not a DataMember, so data contract serialization drops it and it comes back as false.
		/// </summary>
		public bool Principal { get; set; }
        private int _cO_PRODUTO_TIPODOC;
        [PrimaryKey]
        [DataMember]
        public virtual int CO_PRODUTO_TIPODOC
        {
            get { return _cO_PRODUTO_TIPODOC; }
            set
            {
                // Compares against CO_SEQ_PRODUTO_TIPODOC of the linked row. Moving from 4 to 6
                // while that row has key 4 drops the reference and then stores 6.
                if (_cO_PRODUTO_TIPODOC != value)
                {
                    if (this.RL_PRODUTO_TIPODOCUMENTO != null && this.RL_PRODUTO_TIPODOCUMENTO.CO_SEQ_PRODUTO_TIPODOC != value)
                    {
                        this.RL_PRODUTO_TIPODOCUMENTO = null;
                    }
                    _cO_PRODUTO_TIPODOC = value;
                }
            }
        }
		/// <summary>
		/// The second member marked PrimaryKey. It is checked against
		/// TA_TIPO_METADATA.CO_SEQ_METADATA with the same drop-on-mismatch rule.
		/// </summary>
		private short _cO_METADATA;
		[PrimaryKey]
		[DataMember]
        public virtual short CO_METADATA
        {
            get { return _cO_METADATA; }
            set
            {
                if (_cO_METADATA != value)
                {
                    if (this.TA_TIPO_METADATA != null && this.TA_TIPO_METADATA.CO_SEQ_METADATA != value)
                    {
                        this.TA_TIPO_METADATA = null;
                    }
                    _cO_METADATA = value;
                }
            }
        }
		[DataMember]
        public virtual bool ST_CONTRATADO
        {
            get;
            set;
        }
		[DataMember]
        public virtual Nullable<bool> ST_OBRIGATORIO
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
        /// <summary>
        /// This key is nullable, and null compared with a non-null CO_SEQ_VALIDACAO counts as
        /// different. Clearing the key therefore also drops the loaded TA_VALIDACAO.
        /// </summary>
        private Nullable<short> _cO_VALIDACAO;
        [DataMember]
        public virtual Nullable<short> CO_VALIDACAO
        {
            get { return _cO_VALIDACAO; }
            set
            {
                if (_cO_VALIDACAO != value)
                {
                    if (this.TA_VALIDACAO != null && this.TA_VALIDACAO.CO_SEQ_VALIDACAO != value)
                    {
                        this.TA_VALIDACAO = null;
                    }
                    _cO_VALIDACAO = value;
                }
            }
        }
		[DataMember]
        public virtual bool ST_EMPRESTIMO
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties
    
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
		private TA_VALIDACAO _tA_VALIDACAO;
        [DataMember]
        public virtual TA_VALIDACAO TA_VALIDACAO
        {
            get
            {
                return _tA_VALIDACAO;
            }
            set
            {
                if (!ReferenceEquals(_tA_VALIDACAO, value))
                {
                    _tA_VALIDACAO = value;
                }
            }
        }
		/// <summary>
		/// Setting this reference does not copy its CO_SEQ_PRODUTO_TIPODOC into CO_PRODUTO_TIPODOC.
		/// It also does not add this row to the linked row's RL_PRODUTO_TIPODOC_METADATA
		/// collection.
		/// </summary>
		private RL_PRODUTO_TIPODOCUMENTO _rL_PRODUTO_TIPODOCUMENTO;
        [DataMember]
        public virtual RL_PRODUTO_TIPODOCUMENTO RL_PRODUTO_TIPODOCUMENTO
        {
            get
            {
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
        /// <summary>
        /// Created empty on first read and created again after a null assignment, so the getter
        /// never yields null.
        /// </summary>
        private ICollection<RL_PRODUTO_TIPODOC_METADATA_USUARIO> _rL_PRODUTO_TIPODOC_METADATA_USUARIO;
        [DataMember]
        public virtual ICollection<RL_PRODUTO_TIPODOC_METADATA_USUARIO> RL_PRODUTO_TIPODOC_METADATA_USUARIO
        {
            get
            {
                if (_rL_PRODUTO_TIPODOC_METADATA_USUARIO == null)
                {
                    _rL_PRODUTO_TIPODOC_METADATA_USUARIO = new List<RL_PRODUTO_TIPODOC_METADATA_USUARIO>();
                }
                return _rL_PRODUTO_TIPODOC_METADATA_USUARIO;
            }
            set
            {
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOC_METADATA_USUARIO, value))
                {
                    _rL_PRODUTO_TIPODOC_METADATA_USUARIO = value;
                }
            }
        }

        #endregion
    }
}
