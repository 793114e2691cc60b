/*
 * Holds one product permission row: the requesting user, the unit and product it concerns, dates,
 * justifications, flags and object references to the related unit, product and two user views.
 * Each key setter keeps its key and the loaded reference consistent by dropping the reference when
 * the new key no longer matches it. Setting a reference never touches its key. IsReference on the
 * data contract lets the serializer write shared references as references.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using Microsoft.Practices.EnterpriseLibrary.Validation;
namespace WelvoZo.Corporativo.POCO
{ 
    /// <summary>
    /// The KnownType entries list the runtime types that the data contract serializer may meet
    /// through the navigation properties.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_UNIDADE))]
	[KnownType(typeof(VW_USUARIO))]
	[KnownType(typeof(TB_PRODUTO))]
    public class RL_PERMISSAO_PRODUTO
    {
        #region Primitive Properties
        [PrimaryKey]
		[DataMember]
        public virtual int CO_SEQ_PERMISSAO
        {
            get;
            set;
        }
        /// <summary>
        /// Setting a new id discards VW_USUARIO_SOLICITANTE if that view carries a different
        /// CO_SEQ_USUARIO, so a stale user is not paired with the new id. Assigning the current
        /// value does nothing.
        /// </summary>
        private decimal _cO_USUARIO_SOLICITANTE;
        [DataMember]
        public virtual decimal CO_USUARIO_SOLICITANTE
        {
            get { return _cO_USUARIO_SOLICITANTE; }
            set
            {
                if (_cO_USUARIO_SOLICITANTE != value)
                {
                    if (VW_USUARIO_SOLICITANTE != null && VW_USUARIO_SOLICITANTE.CO_SEQ_USUARIO != value)
                    {
                        VW_USUARIO_SOLICITANTE = null;
                    }
                    _cO_USUARIO_SOLICITANTE = value;
                }
            }
        }
		private short _cO_UNIDADE;
		[DataMember]
        public virtual short CO_UNIDADE
        {
            get { return _cO_UNIDADE; }
            set
            {
                if (_cO_UNIDADE != value)
                {
                    // Example: with TB_UNIDADE loaded for unit 3, setting CO_UNIDADE to 5 nulls
                    // TB_UNIDADE and then stores 5. If TB_UNIDADE already had CO_SEQ_UNIDADE 5, it
                    // would be kept.
                    if (this.TB_UNIDADE != null && this.TB_UNIDADE.CO_SEQ_UNIDADE != value)
                    {
                        this.TB_UNIDADE = null;
                    }
                    _cO_UNIDADE = value;
                }
            }
        }
	
		/// <summary>
		/// Follows the same rule, checked against TB_PRODUTO.CO_SEQ_PRODUTO.
		/// </summary>
		private short _cO_PRODUTO;
		[DataMember]
        public virtual short CO_PRODUTO
        {
            get { return _cO_PRODUTO; }
            set
            {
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
		[DataMember]
        public virtual DateTime DT_SOLICITACAO
        {
            get;
            set;
        }
		[DataMember]
        public virtual DateTime DT_INICIO_PERMISSAO
        {
            get;
            set;
        }
		[DataMember]
        public virtual Nullable<DateTime> DT_FIM_PERMISSAO
        {
            get;
            set;
        }
		[DataMember]
        public virtual Nullable<bool> ST_PERMISSAO
        {
            get;
            set;
        }
        /// <summary>
        /// This key is nullable, and null compared with a non-null user key counts as different.
        /// Clearing the id therefore also drops a loaded VW_USUARIO_PERMISSIONARIO, while null to
        /// null is treated as unchanged.
        /// </summary>
        private Nullable<decimal> _cO_USUARIO_PERMISSIONARIO;
        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_PERMISSIONARIO
        {
            get { return _cO_USUARIO_PERMISSIONARIO; }
            set
            {
                if (_cO_USUARIO_PERMISSIONARIO != value)
                {
                    if (VW_USUARIO_PERMISSIONARIO != null && VW_USUARIO_PERMISSIONARIO.CO_SEQ_USUARIO != value)
                    {
                        VW_USUARIO_PERMISSIONARIO = null;
                    }
                    _cO_USUARIO_PERMISSIONARIO = value;
                }
            }
        }
		[DataMember]
        public virtual Nullable<DateTime> DT_PERMISSAO
        {
            get;
            set;
        }
		[DataMember]
        public virtual string DS_JUSTIFICATIVA_SOLICITANTE
        {
            get;
            set;
        }
		[DataMember]
        public virtual string DS_JUSTIFICATIVA_PERMISSIONARIO
        {
            get;
            set;
        }
		[DataMember]
        public virtual byte TP_PERMISSAO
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

        #endregion
        #region Navigation Properties
    
		/// <summary>
		/// Navigation setters store the new reference only when it is a different instance, and
		/// they never write CO_UNIDADE back. After a reference is assigned directly, the key and
		/// the reference can disagree until the key setter runs.
		/// </summary>
		private TB_UNIDADE _tB_UNIDADE;
        [DataMember]
        public virtual TB_UNIDADE TB_UNIDADE
        {
            get
            {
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
		/// <summary>
		/// There are two separate VW_USUARIO references, each paired with its own key: this one
		/// with CO_USUARIO_PERMISSIONARIO and the next one with CO_USUARIO_SOLICITANTE.
		/// </summary>
		private VW_USUARIO _vW_USUARIO_PERMISSIONARIO;
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO_PERMISSIONARIO
        {
            get
            {
                return _vW_USUARIO_PERMISSIONARIO;
            }
            set
            {
                if (!ReferenceEquals(_vW_USUARIO_PERMISSIONARIO, value))
                {
                    _vW_USUARIO_PERMISSIONARIO = value;
                }
            }
        }
		private VW_USUARIO _vW_USUARIO_SOLICITANTE;
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO_SOLICITANTE
        {
            get
            {
                return _vW_USUARIO_SOLICITANTE;
            }
            set
            {
                if (!ReferenceEquals(_vW_USUARIO_SOLICITANTE, value))
                {
                    _vW_USUARIO_SOLICITANTE = value;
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

        #endregion
    }
    
}
