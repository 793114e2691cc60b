/*
 * Holds one TB_ETIQUETA_IMPRESSAO record as a serializable data class that points at a document, a
 * group and a user. Each of the three keys is paired with a reference. Changing a key to a value
 * that differs from a loaded reference clears that reference, and assigning a reference never
 * writes its key back. This class has no collections.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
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
    /// The KnownType entries match the three reference types below. IsReference lets one related
    /// object shared by several records serialize once.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_AGRUPADOR))]
    [KnownType(typeof(VW_USUARIO))]
    public class TB_ETIQUETA_IMPRESSAO
    {

        #region Primitive Properties

        [PrimaryKey()]
        [DataMember()]
        public virtual long CO_SEQ_ETIQUETA_IMPRESSAO
        {
            get;
            set;
        }

        private Nullable<long> _cO_DOCUMENTO;
    
        [DataMember()]
        public virtual Nullable<long> CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
    	    set
            {
    			// With Nullable<long>, moving between null and a number counts as a change and
    			// enters the block.
    			if (_cO_DOCUMENTO != value)
                {
    				// Example: TB_DOCUMENTOS is loaded with CO_SEQ_DOCUMENTO 100. Setting null or
    				// 101 clears it. With no document loaded, only the key is stored.
    				if (TB_DOCUMENTOS != null && TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                    {
    					TB_DOCUMENTOS = null;
    				}
    				_cO_DOCUMENTO = value;
    			}
            }
        }

        private Nullable<int> _cO_GRUPO;
    
        [DataMember()]
        public virtual Nullable<int> CO_GRUPO
        {
            get { return _cO_GRUPO; }
    	    set
            {
    			// Both CO_DOCUMENTO and CO_GRUPO are nullable, so a record may hold either, both
    			// or neither.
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

        [DataMember()]
        public virtual global::System.DateTime DT_IMPRESSAO
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the two keys above, this is a non-nullable decimal, so it reads 0 until set.
        /// </summary>
        private decimal _cO_USUARIO;
    
        [DataMember()]
        public virtual decimal CO_USUARIO
        {
            get { return _cO_USUARIO; }
    	    set
            {
    			if (_cO_USUARIO != value)
                {
    				// A loaded VW_USUARIO whose CO_SEQ_USUARIO differs from the new value is
    				// dropped. An equal value keeps it.
    				if (VW_USUARIO != null && VW_USUARIO.CO_SEQ_USUARIO != value)
                    {
    					VW_USUARIO = null;
    				}
    				_cO_USUARIO = value;
    			}
            }
        }

        /// <summary>
        /// As a byte, the count is limited to 0–255. Converting a larger int needs an explicit
        /// cast, which wraps or throws depending on the checked context.
        /// </summary>
        [DataMember()]
        public virtual byte NU_COPIAS
        {
            get;
            set;
        }


        #endregion

        #region Navigation Properties
    
        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        [DataMember()]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get
            {
                return _tB_DOCUMENTOS;
            }
            set
            {
                if (!ReferenceEquals(_tB_DOCUMENTOS, value))
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }
    
        private TB_AGRUPADOR _tB_AGRUPADOR;
        [DataMember()]
        public virtual TB_AGRUPADOR TB_AGRUPADOR
        {
            get
            {
                return _tB_AGRUPADOR;
            }
            set
            {
                // As with the other reference setters, assigning a group object leaves CO_GRUPO
                // unchanged.
                if (!ReferenceEquals(_tB_AGRUPADOR, value))
                {
                    _tB_AGRUPADOR = value;
                }
            }
        }
    
        private VW_USUARIO _vW_USUARIO;
        [DataMember()]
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

        #endregion

    }

}

#pragma warning restore 1591
