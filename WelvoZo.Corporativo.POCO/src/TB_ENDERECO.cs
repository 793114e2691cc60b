/*
 * Holds a TB_ENDERECO record as a serializable data class that also reports validation messages
 * through IDataErrorInfo. CO_CIDADE and TA_CIDADE follow the key/reference rule: changing the key
 * to a value that differs from a loaded city clears the city. The three collections start as empty
 * lists on first read. The two error members pass the work to PocoUtil with this class as the type
 * argument.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    using System.Runtime.Serialization.Json;
    using System.Data.Common;
    using System.Data.Common.CommandTrees;
    using System.Data.Metadata.Edm;
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using WelvoZo.Util.Attributes;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>
    /// KnownType covers each type reachable through the navigation properties. IsReference keeps
    /// shared and cyclic object graphs intact when they are serialized.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [KnownType(typeof(RL_EMPRESA_FONES))]
    [KnownType(typeof(TB_EMPRESA))]
    [KnownType(typeof(TA_CIDADE))]
    [KnownType(typeof(TB_UNIDADE))]
    public class TB_ENDERECO : IDataErrorInfo
    {

        #region Primitive Properties

        [PrimaryKey()]
        [DataMember()]
        public virtual int CO_SEQ_ENDERECO
        {
            get;
            set;
        }

        [DataMember()]
        public virtual string DS_ENDERECO
        {
            get;
            set;
        }

        [DataMember()]
        public virtual string DS_COMPLEMENTO
        {
            get;
            set;
        }

        [DataMember()]
        public virtual string DS_BAIRRO
        {
            get;
            set;
        }

        private Nullable<short> _cO_CIDADE;
    
        [DataMember()]
        public virtual Nullable<short> CO_CIDADE
        {
            get { return _cO_CIDADE; }
    	    set
            {
    			// Because the comparison is lifted over Nullable<short>, a change from null to a
    			// value, or the reverse, counts as a change.
    			if (_cO_CIDADE != value)
                {
    				// Example: TA_CIDADE is loaded with CO_SEQ_CIDADE 7. Setting CO_CIDADE to null
    				// or to 8 clears TA_CIDADE, while setting it to 7 from another value keeps it,
    				// since the keys then match.
    				if (TA_CIDADE != null && TA_CIDADE.CO_SEQ_CIDADE != value)
                    {
    					TA_CIDADE = null;
    				}
    				_cO_CIDADE = value;
    			}
            }
        }

        /// <summary>
        /// This is a plain string, and this class applies no format check to it.
        /// </summary>
        [DataMember()]
        public virtual string DS_CEP
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// IList rather than ICollection gives callers index access, and as with the other
        /// collections the getter never yields null.
        /// </summary>
        private IList<RL_EMPRESA_FONES> _rL_EMPRESA_FONES;
        [DataMember()]
        public virtual IList<RL_EMPRESA_FONES> RL_EMPRESA_FONES
        {
            get
            {
                if (_rL_EMPRESA_FONES == null)
                {
                    _rL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>();
                }
                return _rL_EMPRESA_FONES;
            }
            set
            {
                if (!ReferenceEquals(_rL_EMPRESA_FONES, value))
                {
                    _rL_EMPRESA_FONES = value;
                }
            }
        }
    
        private ICollection<TB_EMPRESA> _tB_EMPRESA;
        [DataMember()]
        public virtual ICollection<TB_EMPRESA> TB_EMPRESA
        {
            get
            {
                if (_tB_EMPRESA == null)
                {
                    // The company collection is an ICollection, unlike the two IList properties,
                    // so it has no index access.
                    _tB_EMPRESA = new List<TB_EMPRESA>();
                }
                return _tB_EMPRESA;
            }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESA, value))
                {
                    _tB_EMPRESA = value;
                }
            }
        }
    
        private TA_CIDADE _tA_CIDADE;
        [DataMember()]
        public virtual TA_CIDADE TA_CIDADE
        {
            get
            {
                return _tA_CIDADE;
            }
            set
            {
                // Assigning a city object leaves CO_CIDADE untouched, so callers must set the key
                // separately.
                if (!ReferenceEquals(_tA_CIDADE, value))
                {
                    _tA_CIDADE = value;
                }
            }
        }
    
        private IList<TB_UNIDADE> _tB_UNIDADE;
        [DataMember()]
        public virtual IList<TB_UNIDADE> TB_UNIDADE
        {
            get
            {
                if (_tB_UNIDADE == null)
                {
                    // Assigning null here only means the next read creates a new empty list.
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


        #endregion

        #region Interface

        /// <summary>
        /// This is the object-level message of IDataErrorInfo, which data-binding code reads
        /// together with the indexer below. Its text comes entirely from PocoUtil.GetError.
        /// </summary>
        public string Error
        {

            get { return PocoUtil.GetError<TB_ENDERECO>(this); }

        }

        /// <summary>
        /// This is the per-property message IDataErrorInfo defines: binding code passes the
        /// property name as columnName, and the text comes from PocoUtil.GetErroColumn.
        /// </summary>
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn<TB_ENDERECO>(this, columnName); }
        }

        #endregion
    }

}

#pragma warning restore 1591
