/*
 * Holds one row tying an RL_PRODUTO_TIPODOC_METADATA, identified by CO_PRODUTO_TIPODOC and
 * CO_METADATA, to a CO_USUARIO value with an optional NU_ORDEM, as a data contract that keeps
 * object references when serialized. The two key setters each drop the loaded
 * RL_PRODUTO_TIPODOC_METADATA once the new value no longer matches its key. Assigning the object
 * itself never rewrites either key.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true), System.Runtime.Serialization.KnownType(typeof(RL_PRODUTO_TIPODOC_METADATA))]
    public class RL_PRODUTO_TIPODOC_METADATA_USUARIO 
    {
        private int _cO_PRODUTO_TIPODOC;
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual int CO_PRODUTO_TIPODOC 
        { get 
            { return _cO_PRODUTO_TIPODOC; } 
            set 
            { 
                if(_cO_PRODUTO_TIPODOC != value) 
                { 
                    // Suppose the loaded row has CO_PRODUTO_TIPODOC 10. Setting 11 nulls the
                    // reference so it cannot point at a row with another key, while setting 10
                    // returns early and keeps it.
                    if(this.RL_PRODUTO_TIPODOC_METADATA != null && this.RL_PRODUTO_TIPODOC_METADATA.CO_PRODUTO_TIPODOC != value) 
                    {
                        this.RL_PRODUTO_TIPODOC_METADATA = null; 
                    } 
                    _cO_PRODUTO_TIPODOC = value; 
                } 
            } 
        }
        private short _cO_METADATA;
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual short CO_METADATA 
        { get 
            { return _cO_METADATA; } 
            set 
            { 
                if(_cO_METADATA != value) 
                { 
                    // Same rule for the short metadata key: a loaded row whose CO_METADATA differs
                    // from the new value is detached before the value is stored.
                    if(this.RL_PRODUTO_TIPODOC_METADATA != null && this.RL_PRODUTO_TIPODOC_METADATA.CO_METADATA != value) 
                    {
                        this.RL_PRODUTO_TIPODOC_METADATA = null; 
                    } 
                    _cO_METADATA = value; 
                } 
            } 
        }
        /// <summary>
        /// CO_USUARIO has no navigation property here, so changing it touches nothing else.
        /// </summary>
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual decimal CO_USUARIO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual decimal? NU_ORDEM {get; set;}
        private RL_PRODUTO_TIPODOC_METADATA _rL_PRODUTO_TIPODOC_METADATA;
        [System.Runtime.Serialization.DataMember]
    	public virtual RL_PRODUTO_TIPODOC_METADATA RL_PRODUTO_TIPODOC_METADATA 
        { get 
            { return _rL_PRODUTO_TIPODOC_METADATA; } 
            set 
            { 
                // Only the stored reference changes; CO_PRODUTO_TIPODOC and CO_METADATA keep their
                // old values even if the new object carries other keys.
                if(_rL_PRODUTO_TIPODOC_METADATA != value) 
                { 
                    _rL_PRODUTO_TIPODOC_METADATA = value; 
                } 
            } 
        }
    }
}
