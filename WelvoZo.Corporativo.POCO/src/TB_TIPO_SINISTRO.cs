/*
 * Holds a record with a nullable coverage key, an optional loaded coverage object and a checklist
 * collection that is created on first read. Writing the key drops a loaded coverage object whose
 * own key no longer matches. Assigning the object leaves the key unchanged.
 */
namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Attributes;
    
    
    /// <summary>
    /// IsReference=true makes the serializer write an object that is reached twice in the graph
    /// only once and refer back to it after that.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(RL_SINISTRO_CHECKLIST))]
    [KnownType(typeof(TB_COBERTURA_ASE))]
    [System.Serializable()]
    public class TB_TIPO_SINISTRO {
        
        private System.Nullable<int> _cO_COBERTURA_ASE;

        private System.Collections.Generic.ICollection<RL_SINISTRO_CHECKLIST> _rL_SINISTRO_CHECKLIST;

        private TB_COBERTURA_ASE _tB_COBERTURA_ASE;
        
        [DataMember()]
        [PrimaryKey()]
        public virtual int CO_SEQ_TIPO_SINISTRO {
            get;
            set;
        }
        
        [DataMember()]
        public virtual string DS_NOME {
            get;
            set;
        }
        
        [DataMember()]
        public virtual System.Nullable<bool> ST_SITUACAO {
            get;
            set;
        }
        
        [DataMember()]
        public virtual System.Nullable<int> CO_COBERTURA_ASE {
			get {
				return _cO_COBERTURA_ASE;
			}
			set {
                // A change is detected by value and by presence together, so going from null to 0
                // counts: GetValueOrDefault gives 0 for both, but HasValue differs. Example: the
                // key is 5 and a loaded coverage has CO_SEQ_COBERTURA_ASE 5. Setting 7 clears
                // TB_COBERTURA_ASE and stores 7, while setting 5 again changes nothing.
                if (_cO_COBERTURA_ASE.GetValueOrDefault() != value.GetValueOrDefault() || _cO_COBERTURA_ASE.HasValue != value.HasValue) {
                    if ((this.TB_COBERTURA_ASE != null)) {
                        if ((this.TB_COBERTURA_ASE.CO_SEQ_COBERTURA_ASE != value))
                        {
                            this.TB_COBERTURA_ASE = null;
                        }
                    }
                    _cO_COBERTURA_ASE = value;
                }
			}
        }
        
        [DataMember()]
        public virtual System.Nullable<byte> CO_TIPO_SINISTRO_INTEGRACAO {
            get;
            set;
        }
        
        [DataMember()]
        public virtual System.Collections.Generic.ICollection<RL_SINISTRO_CHECKLIST> RL_SINISTRO_CHECKLIST {
			get {
				// The getter never returns null. A collection that was never set, or was set to
				// null, is replaced by a new empty List on its first read.
				if ((this._rL_SINISTRO_CHECKLIST == null)) {
					this._rL_SINISTRO_CHECKLIST = new System.Collections.Generic.List<RL_SINISTRO_CHECKLIST>();
				}
				return this._rL_SINISTRO_CHECKLIST;
			}
			set {
				if ((this._rL_SINISTRO_CHECKLIST != value)) {
					this._rL_SINISTRO_CHECKLIST = value;
				}
			}
		}
        
        [DataMember()]
        public virtual TB_COBERTURA_ASE TB_COBERTURA_ASE {
			get {
				return this._tB_COBERTURA_ASE;
			}
			set {
				if ((this._tB_COBERTURA_ASE != value)) {
					this._tB_COBERTURA_ASE = value;
				}
			}
        }
    }
}
