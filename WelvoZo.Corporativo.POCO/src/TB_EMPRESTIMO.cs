/*
 * Holds one TB_EMPRESTIMO record as a serializable data class, with scalar key fields and object
 * references to its related rows. Each scalar property that stores another type's key is paired
 * with a reference property of that type. Changing the key to a value that disagrees with a loaded
 * reference drops the reference, so the two never name different rows. Collection properties start
 * as empty lists on first read, so callers can add items without a null check. The reference
 * setters only store the object and never write its key back, so code that assigns a reference
 * must also set the matching key.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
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
    /// IsReference = true makes the data contract serializer write each object once and refer back
    /// to it. This lets the cycle between TB_EMPRESTIMO.TB_ESCANINHO and TB_ESCANINHO.TB_EMPRESTIMO
    /// round-trip. The KnownType list names each of the eight types reachable through the
    /// navigation properties below.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_EMPRESTIMO_ITEM))]
    [KnownType(typeof(TB_ESCANINHO))]
    [KnownType(typeof(TB_PRIORIDADE))]
    [KnownType(typeof(VW_USUARIO))]
    [KnownType(typeof(VW_UNIDADE))]
    [KnownType(typeof(TA_STATUS_EMPRESTIMO))]
    [KnownType(typeof(TB_LOG_EMPRESTIMO))]
    [KnownType(typeof(TA_INCONSISTENCIA_LOCALIZACAO))]
    public class TB_EMPRESTIMO
    {

        #region Primitive Properties

        /// <summary>
        /// This is the only property marked PrimaryKey, and its setter is plain, so changing it
        /// clears no reference.
        /// </summary>
        [PrimaryKey()]
        [DataMember()]
        public virtual int CO_SEQ_EMPRESTIMO
        {
            get;
            set;
        }

        private short _cO_UNIDADE_REQUISITANTE;
    
        [DataMember()]
        public virtual short CO_UNIDADE_REQUISITANTE
        {
            get { return _cO_UNIDADE_REQUISITANTE; }
    	    // The setter does nothing when the value is unchanged, so reassigning the same key
    	    // keeps a loaded VW_UNIDADE.
    	    set
            {
    			if (_cO_UNIDADE_REQUISITANTE != value)
                {
    				// Example: VW_UNIDADE is loaded with CO_SEQ_UNIDADE 10 and 12 is assigned, so
    				// VW_UNIDADE is cleared and 12 is stored. When VW_UNIDADE is null, nothing is
    				// cleared and no new reference is looked up.
    				if (VW_UNIDADE != null && VW_UNIDADE.CO_SEQ_UNIDADE != value)
                    {
    					VW_UNIDADE = null;
    				}
    				_cO_UNIDADE_REQUISITANTE = value;
    			}
            }
        }

        private decimal _cO_USUARIO_REQUISITANTE;
    
        [DataMember()]
        public virtual decimal CO_USUARIO_REQUISITANTE
        {
            get { return _cO_USUARIO_REQUISITANTE; }
    	    set
            {
    			if (_cO_USUARIO_REQUISITANTE != value)
                {
    				// This follows the same rule as the unit key: a loaded VW_USUARIO whose
    				// CO_SEQ_USUARIO differs from the new decimal value is discarded before the
    				// value is stored.
    				if (VW_USUARIO != null && VW_USUARIO.CO_SEQ_USUARIO != value)
                    {
    					VW_USUARIO = null;
    				}
    				_cO_USUARIO_REQUISITANTE = value;
    			}
            }
        }

        private byte _cO_PRIORIDADE;
    
        [DataMember()]
        public virtual byte CO_PRIORIDADE
        {
            get { return _cO_PRIORIDADE; }
    	    set
            {
    			// As a byte, this key is limited to 0–255. TB_PRIORIDADE is cleared only when it
    			// is loaded and its CO_SEQ_PRIORIDADE disagrees with the new value.
    			if (_cO_PRIORIDADE != value)
                {
    				if (TB_PRIORIDADE != null && TB_PRIORIDADE.CO_SEQ_PRIORIDADE != value)
                    {
    					TB_PRIORIDADE = null;
    				}
    				_cO_PRIORIDADE = value;
    			}
            }
        }

        /// <summary>
        /// This is a non-nullable DateTime, so a new instance holds DateTime.MinValue until set.
        /// Nothing in this class checks it against DT_VENCIMENTO.
        /// </summary>
        [DataMember()]
        public virtual global::System.DateTime DT_SOLICITACAO
        {
            get;
            set;
        }

        private Nullable<short> _cO_ESCANINHO;
    
        [DataMember()]
        public virtual Nullable<short> CO_ESCANINHO
        {
            get { return _cO_ESCANINHO; }
    	    set
            {
    			// The comparison is lifted over Nullable<short>, so going from null to 5 or from 5
    			// to null both count as a change.
    			if (_cO_ESCANINHO != value)
                {
    				// If TB_ESCANINHO is loaded and the key becomes null, CO_SEQ_ESCANINHO != null
    				// is true and the reference is cleared. Clearing the key therefore also
    				// detaches the object.
    				if (TB_ESCANINHO != null && TB_ESCANINHO.CO_SEQ_ESCANINHO != value)
                    {
    					TB_ESCANINHO = null;
    				}
    				_cO_ESCANINHO = value;
    			}
            }
        }

        [DataMember()]
        public virtual string DS_JUSTIFICATIVA
        {
            get;
            set;
        }

        [DataMember()]
        public virtual global::System.DateTime DT_VENCIMENTO
        {
            get;
            set;
        }

        private byte _cO_STATUS_EMPRESTIMO;
    
        [DataMember()]
        public virtual byte CO_STATUS_EMPRESTIMO
        {
            get { return _cO_STATUS_EMPRESTIMO; }
    	    set
            {
    			if (_cO_STATUS_EMPRESTIMO != value)
                {
    				// A loaded TA_STATUS_EMPRESTIMO is dropped as soon as the status key moves to
    				// a value that differs from its CO_SEQ_STATUS_EMPRESTIMO.
    				if (TA_STATUS_EMPRESTIMO != null && TA_STATUS_EMPRESTIMO.CO_SEQ_STATUS_EMPRESTIMO != value)
                    {
    					TA_STATUS_EMPRESTIMO = null;
    				}
    				_cO_STATUS_EMPRESTIMO = value;
    			}
            }
        }

        /// <summary>
        /// As a Nullable&lt;bool&gt; this has three states, and null is distinct from false.
        /// </summary>
        [DataMember()]
        public virtual Nullable<bool> ST_ESPECIAL
        {
            get;
            set;
        }

        [DataMember()]
        public virtual string DS_USUARIO_REQUISITANTE_INFORMADO
        {
            get;
            set;
        }

        [DataMember()]
        public virtual string DS_UNIDADE_REQUISITANTE_INFORMADO
        {
            get;
            set;
        }

        /// <summary>
        /// This key has no paired reference property, so setting it never clears anything.
        /// </summary>
        [DataMember()]
        public virtual short CO_UNIDADE_CADASTRO
        {
            get;
            set;
        }

        private Nullable<byte> _cO_INCONSISTENCIA_LOCALIZACAO;
    
        [DataMember()]
        public virtual Nullable<byte> CO_INCONSISTENCIA_LOCALIZACAO
        {
            get { return _cO_INCONSISTENCIA_LOCALIZACAO; }
    	    set
            {
    			if (_cO_INCONSISTENCIA_LOCALIZACAO != value)
                {
    				// This uses the nullable rule of CO_ESCANINHO: setting null while
    				// TA_INCONSISTENCIA_LOCALIZACAO is loaded clears the reference.
    				if (TA_INCONSISTENCIA_LOCALIZACAO != null && TA_INCONSISTENCIA_LOCALIZACAO.CO_SEQ_INCONSISTENCIA_LOCALIZACAO != value)
                    {
    					TA_INCONSISTENCIA_LOCALIZACAO = null;
    				}
    				_cO_INCONSISTENCIA_LOCALIZACAO = value;
    			}
            }
        }

        [DataMember()]
        public virtual string DS_INCONSISTENCIA
        {
            get;
            set;
        }


        #endregion

        #region Navigation Properties
    
        private ICollection<TB_EMPRESTIMO_ITEM> _tB_EMPRESTIMO_ITEM;
        [DataMember()]
        public virtual ICollection<TB_EMPRESTIMO_ITEM> TB_EMPRESTIMO_ITEM
        {
            get
            {
                // The getter never returns null. Even after null is assigned, the next read
                // creates a fresh empty List.
                if (_tB_EMPRESTIMO_ITEM == null)
                {
                    _tB_EMPRESTIMO_ITEM = new List<TB_EMPRESTIMO_ITEM>();
                }
                return _tB_EMPRESTIMO_ITEM;
            }
            set
            {
                // ReferenceEquals skips the assignment when the same instance is passed. Any other
                // instance, including null, replaces the stored one without copying items.
                if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM, value))
                {
                    _tB_EMPRESTIMO_ITEM = value;
                }
            }
        }
    
        private TB_ESCANINHO _tB_ESCANINHO;
        [DataMember()]
        public virtual TB_ESCANINHO TB_ESCANINHO
        {
            get
            {
                return _tB_ESCANINHO;
            }
            set
            {
                // Assigning a reference does not update CO_ESCANINHO. If the object's
                // CO_SEQ_ESCANINHO differs from the stored key, the two stay out of step until the
                // key setter runs.
                if (!ReferenceEquals(_tB_ESCANINHO, value))
                {
                    _tB_ESCANINHO = value;
                }
            }
        }
    
        private TB_PRIORIDADE _tB_PRIORIDADE;
        [DataMember()]
        public virtual TB_PRIORIDADE TB_PRIORIDADE
        {
            get
            {
                return _tB_PRIORIDADE;
            }
            set
            {
                if (!ReferenceEquals(_tB_PRIORIDADE, value))
                {
                    _tB_PRIORIDADE = value;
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
    
        private VW_UNIDADE _vW_UNIDADE;
        [DataMember()]
        public virtual VW_UNIDADE VW_UNIDADE
        {
            get
            {
                return _vW_UNIDADE;
            }
            set
            {
                if (!ReferenceEquals(_vW_UNIDADE, value))
                {
                    _vW_UNIDADE = value;
                }
            }
        }
    
        private TA_STATUS_EMPRESTIMO _tA_STATUS_EMPRESTIMO;
        [DataMember()]
        public virtual TA_STATUS_EMPRESTIMO TA_STATUS_EMPRESTIMO
        {
            get
            {
                return _tA_STATUS_EMPRESTIMO;
            }
            set
            {
                if (!ReferenceEquals(_tA_STATUS_EMPRESTIMO, value))
                {
                    _tA_STATUS_EMPRESTIMO = value;
                }
            }
        }
    
        private ICollection<TB_LOG_EMPRESTIMO> _tB_LOG_EMPRESTIMO;
        [DataMember()]
        public virtual ICollection<TB_LOG_EMPRESTIMO> TB_LOG_EMPRESTIMO
        {
            get
            {
                // This uses the same lazy creation as TB_EMPRESTIMO_ITEM, so log entries can be
                // added to a new instance straight away.
                if (_tB_LOG_EMPRESTIMO == null)
                {
                    _tB_LOG_EMPRESTIMO = new List<TB_LOG_EMPRESTIMO>();
                }
                return _tB_LOG_EMPRESTIMO;
            }
            set
            {
                if (!ReferenceEquals(_tB_LOG_EMPRESTIMO, value))
                {
                    _tB_LOG_EMPRESTIMO = value;
                }
            }
        }
    
        private TA_INCONSISTENCIA_LOCALIZACAO _tA_INCONSISTENCIA_LOCALIZACAO;
        [DataMember()]
        public virtual TA_INCONSISTENCIA_LOCALIZACAO TA_INCONSISTENCIA_LOCALIZACAO
        {
            get
            {
                return _tA_INCONSISTENCIA_LOCALIZACAO;
            }
            set
            {
                // Like the other reference setters, this stores only the object. The matching key
                // is handled solely by CO_INCONSISTENCIA_LOCALIZACAO.
                if (!ReferenceEquals(_tA_INCONSISTENCIA_LOCALIZACAO, value))
                {
                    _tA_INCONSISTENCIA_LOCALIZACAO = value;
                }
            }
        }

        #endregion

    }

}

#pragma warning restore 1591
