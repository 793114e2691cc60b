/*
 * Holds one item event as a serializable record in which each key property is paired with a
 * reference property. A key setter stores the new value only when it differs, and first clears the
 * paired reference if that object's own key does not match. Reference setters assign by identity
 * and never write the key back. So setting a key after its reference can clear that reference,
 * while setting the reference after the key keeps both. The one collection is created on its first
 * read.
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
    /// Item event record. It ties one loan item to an event type, a user, and an optional location
    /// inconsistency with a free-text description.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TA_TIPO_EVENTO))]
    [KnownType(typeof(TB_EMPRESTIMO_ITEM))]
    [KnownType(typeof(TA_INCONSISTENCIA_LOCALIZACAO))]
    [KnownType(typeof(VW_USUARIO))]
    public class TB_EVENTO_ITEM
    {

        #region Primitive Properties

        [PrimaryKey()]
        [DataMember()]
        public virtual int CO_SEQ_EVENTO_ITEM
        {
            get;
            set;
        }

        private int _cO_EMPRESTIMO_ITEM;
    
        [DataMember()]
        public virtual int CO_EMPRESTIMO_ITEM
        {
            get { return _cO_EMPRESTIMO_ITEM; }
    	    set
            {
    			// The equality guard skips the whole block when the same key is assigned again.
    			// For example, if the field is 7 and the loaded item's key is 9, setting 7 again
    			// keeps that item.
    			if (_cO_EMPRESTIMO_ITEM != value)
                {
    				// Changing the loan item key drops a loaded item with a different key. The
    				// TB_EMPRESTIMO_ITEM1 collection is not affected.
    				if (TB_EMPRESTIMO_ITEM != null && TB_EMPRESTIMO_ITEM.CO_SEQ_EMPRESTIMO_ITEM != value)
                    {
    					// The check uses the loaded item's own key, not the old field. Going from
    					// 7 to 9 keeps an item whose key is already 9 and clears one whose key is
    					// 7.
    					TB_EMPRESTIMO_ITEM = null;
    				}
    				// The field is written after any clearing, so the stored key is the new value
    				// whichever branch ran.
    				_cO_EMPRESTIMO_ITEM = value;
    			}
            }
        }

        private byte _cO_EVENTO;
    
        [DataMember()]
        public virtual byte CO_EVENTO
        {
            get { return _cO_EVENTO; }
    	    set
            {
    			// For example, changing the code from 3 to 4 keeps a loaded event type with key 4
    			// and clears one with key 3.
    			if (_cO_EVENTO != value)
                {
    				// The event code is a byte. A loaded event type is kept only when its key
    				// equals the new code.
    				if (TA_TIPO_EVENTO != null && TA_TIPO_EVENTO.CO_SEQ_TIPO_EVENTO != value)
                    {
    					TA_TIPO_EVENTO = null;
    				}
    				_cO_EVENTO = value;
    			}
            }
        }

        [DataMember()]
        public virtual global::System.DateTime DT_EVENTO
        {
            get;
            set;
        }

        private decimal _cO_USUARIO;
    
        [DataMember()]
        public virtual decimal CO_USUARIO
        {
            get { return _cO_USUARIO; }
    	    set
            {
    			// Decimal equality ignores scale, so assigning 12.00 when the field holds 12
    			// counts as no change and leaves everything as it was.
    			if (_cO_USUARIO != value)
                {
    				// Same rule for the user who recorded the event.
    				if (VW_USUARIO != null && VW_USUARIO.CO_SEQ_USUARIO != value)
                    {
    					VW_USUARIO = null;
    				}
    				_cO_USUARIO = value;
    			}
            }
        }

        [DataMember()]
        public virtual string DS_OBSERVACAO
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
    			// The lifted != treats null to null as unchanged and 5 to null as a change, which
    			// then reaches the clearing check.
    			if (_cO_INCONSISTENCIA_LOCALIZACAO != value)
                {
    				// The inconsistency code is nullable. Setting it to null also drops a loaded
    				// inconsistency row.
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
    
        private TA_TIPO_EVENTO _tA_TIPO_EVENTO;
        [DataMember()]
        public virtual TA_TIPO_EVENTO TA_TIPO_EVENTO
        {
            get
            {
                return _tA_TIPO_EVENTO;
            }
            set
            {
                // Assigning the same instance does nothing. A different instance with the same key
                // still replaces it, and CO_EVENTO is not updated.
                if (!ReferenceEquals(_tA_TIPO_EVENTO, value))
                {
                    _tA_TIPO_EVENTO = value;
                }
            }
        }
    
        private TB_EMPRESTIMO_ITEM _tB_EMPRESTIMO_ITEM;
        [DataMember()]
        public virtual TB_EMPRESTIMO_ITEM TB_EMPRESTIMO_ITEM
        {
            get
            {
                return _tB_EMPRESTIMO_ITEM;
            }
            set
            {
                // Setting this reference does not change CO_EMPRESTIMO_ITEM. A later key change
                // compares against this object's key and may clear it.
                if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM, value))
                {
                    _tB_EMPRESTIMO_ITEM = value;
                }
            }
        }
    
        /// <summary>
        /// This is a separate collection of loan items from the single TB_EMPRESTIMO_ITEM reference
        /// above. No setter in this class links the two, and it starts empty on the first read.
        /// </summary>
        private ICollection<TB_EMPRESTIMO_ITEM> _tB_EMPRESTIMO_ITEM1;
        [DataMember()]
        public virtual ICollection<TB_EMPRESTIMO_ITEM> TB_EMPRESTIMO_ITEM1
        {
            get
            {
                // The getter never returns null. A list created here is not linked to the single
                // TB_EMPRESTIMO_ITEM reference or to any other record.
                if (_tB_EMPRESTIMO_ITEM1 == null)
                {
                    _tB_EMPRESTIMO_ITEM1 = new List<TB_EMPRESTIMO_ITEM>();
                }
                return _tB_EMPRESTIMO_ITEM1;
            }
            set
            {
                // Null is stored as given, and the next read replaces it with a new empty list.
                // The old list is not cleared or copied.
                if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM1, value))
                {
                    _tB_EMPRESTIMO_ITEM1 = value;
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
                // This reference is also cleared by the CO_INCONSISTENCIA_LOCALIZACAO setter when
                // its key differs, including when the code is set to null.
                if (!ReferenceEquals(_tA_INCONSISTENCIA_LOCALIZACAO, value))
                {
                    _tA_INCONSISTENCIA_LOCALIZACAO = value;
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
                // The CO_USUARIO setter is the only code here that clears this reference, and only
                // when the decimal key differs.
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
