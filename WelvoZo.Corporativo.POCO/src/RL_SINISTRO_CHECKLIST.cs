/*
 * Links a TB_TIPO_SINISTRO and a TB_SINISTRO_CHECKLIST by their keys, carries a CO_TIPO_DOCUMENTO
 * code, and holds a collection of RL_DOCUMENTO_AVISO_CHECKLIST rows. CO_TIPO_SINISTRO and
 * CO_CHECKLIST drop the loaded TB_TIPO_SINISTRO or TB_SINISTRO_CHECKLIST when the new key no
 * longer matches it. The collection is created on first read, so callers can add to it at once.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true), System.Runtime.Serialization.KnownType(typeof(RL_DOCUMENTO_AVISO_CHECKLIST)), System.Runtime.Serialization.KnownType(typeof(TB_SINISTRO_CHECKLIST)), System.Runtime.Serialization.KnownType(typeof(TB_TIPO_SINISTRO))]
    public class RL_SINISTRO_CHECKLIST
    {
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual int CO_SEQ_SINISTRO_CHECKLIST {get; set;}
        private int _cO_TIPO_SINISTRO;
        [System.Runtime.Serialization.DataMember]
    	public virtual int CO_TIPO_SINISTRO 
        { get 
            { return _cO_TIPO_SINISTRO; } 
            set 
            { 
                if(_cO_TIPO_SINISTRO != value) 
                { 
                    // Example: with TB_TIPO_SINISTRO loaded under CO_SEQ_TIPO_SINISTRO 2, setting
                    // CO_TIPO_SINISTRO to 7 nulls the reference before 7 is stored.
                    if(this.TB_TIPO_SINISTRO != null && this.TB_TIPO_SINISTRO.CO_SEQ_TIPO_SINISTRO != value) 
                    {
                        this.TB_TIPO_SINISTRO = null; 
                    } 
                    _cO_TIPO_SINISTRO = value; 
                } 
            } 
        }
        private int _cO_CHECKLIST;
        [System.Runtime.Serialization.DataMember]
    	public virtual int CO_CHECKLIST 
        { get 
            { return _cO_CHECKLIST; } 
            set 
            { 
                if(_cO_CHECKLIST != value) 
                { 
                    // Same check against TB_SINISTRO_CHECKLIST.CO_SEQ_CHECKLIST for the checklist
                    // key.
                    if(this.TB_SINISTRO_CHECKLIST != null && this.TB_SINISTRO_CHECKLIST.CO_SEQ_CHECKLIST != value) 
                    {
                        this.TB_SINISTRO_CHECKLIST = null; 
                    } 
                    _cO_CHECKLIST = value; 
                } 
            } 
        }
        /// <summary>
        /// No navigation property pairs with CO_TIPO_DOCUMENTO, so it is a plain value.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public virtual short CO_TIPO_DOCUMENTO {get; set;}
        private ICollection<RL_DOCUMENTO_AVISO_CHECKLIST> _rL_DOCUMENTO_AVISO_CHECKLIST;
        [System.Runtime.Serialization.DataMember]
    	public virtual ICollection<RL_DOCUMENTO_AVISO_CHECKLIST> RL_DOCUMENTO_AVISO_CHECKLIST 
        { get 
            { 
            // Because of this check the getter never returns null. Even after the setter stores
            // null, the next read replaces it with a new empty List.
            if(_rL_DOCUMENTO_AVISO_CHECKLIST == null) { _rL_DOCUMENTO_AVISO_CHECKLIST = new List<RL_DOCUMENTO_AVISO_CHECKLIST>(); }
             return _rL_DOCUMENTO_AVISO_CHECKLIST; } 
            set 
            { 
                // The reference itself is stored, so later reads return the caller's collection
                // instance.
                if(_rL_DOCUMENTO_AVISO_CHECKLIST != value) 
                { 
                    _rL_DOCUMENTO_AVISO_CHECKLIST = value; 
                } 
            } 
        }
        private TB_SINISTRO_CHECKLIST _tB_SINISTRO_CHECKLIST;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_SINISTRO_CHECKLIST TB_SINISTRO_CHECKLIST 
        { get 
            { return _tB_SINISTRO_CHECKLIST; } 
            set 
            { 
                if(_tB_SINISTRO_CHECKLIST != value) 
                { 
                    _tB_SINISTRO_CHECKLIST = value; 
                } 
            } 
        }
        private TB_TIPO_SINISTRO _tB_TIPO_SINISTRO;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_TIPO_SINISTRO TB_TIPO_SINISTRO 
        { get 
            { return _tB_TIPO_SINISTRO; } 
            set 
            { 
                if(_tB_TIPO_SINISTRO != value) 
                { 
                    _tB_TIPO_SINISTRO = value; 
                } 
            } 
        }
    }
}
