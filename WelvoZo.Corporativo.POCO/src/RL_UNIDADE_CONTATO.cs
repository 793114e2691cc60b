/*
 * Links a TB_UNIDADE and a TB_CONTATOS through the two PrimaryKey properties CO_UNIDADE and
 * CO_CONTATOID, with an ST_PRINCIPAL flag. Each key setter detaches the loaded TB_UNIDADE or
 * TB_CONTATOS once its CO_SEQ key differs from the new value. Assigning either object leaves both
 * keys unchanged.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true), System.Runtime.Serialization.KnownType(typeof(TB_CONTATOS)), System.Runtime.Serialization.KnownType(typeof(TB_UNIDADE))]
    public class RL_UNIDADE_CONTATO
    {
        private short _cO_UNIDADE;
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual short CO_UNIDADE 
        { get 
            { return _cO_UNIDADE; } 
            set 
            { 
                if(_cO_UNIDADE != value) 
                { 
                    // Example: a loaded unit with CO_SEQ_UNIDADE 4 is kept when CO_UNIDADE is set
                    // to 4 again and set to null when it becomes 5.
                    if(this.TB_UNIDADE != null && this.TB_UNIDADE.CO_SEQ_UNIDADE != value) 
                    {
                        this.TB_UNIDADE = null; 
                    } 
                    _cO_UNIDADE = value; 
                } 
            } 
        }
        private int _cO_CONTATOID;
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual int CO_CONTATOID 
        { get 
            { return _cO_CONTATOID; } 
            set 
            { 
                if(_cO_CONTATOID != value) 
                { 
                    // Same rule for the contact: a loaded TB_CONTATOS whose CO_SEQ_CONTATOID
                    // differs from the new id is dropped.
                    if(this.TB_CONTATOS != null && this.TB_CONTATOS.CO_SEQ_CONTATOID != value) 
                    {
                        this.TB_CONTATOS = null; 
                    } 
                    _cO_CONTATOID = value; 
                } 
            } 
        }
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_PRINCIPAL {get; set;}
        private TB_CONTATOS _tB_CONTATOS;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_CONTATOS TB_CONTATOS 
        { get 
            { return _tB_CONTATOS; } 
            set 
            { 
                // Stores the new contact object only; CO_CONTATOID is not updated from it.
                if(_tB_CONTATOS != value) 
                { 
                    _tB_CONTATOS = value; 
                } 
            } 
        }
        private TB_UNIDADE _tB_UNIDADE;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_UNIDADE TB_UNIDADE 
        { get 
            { return _tB_UNIDADE; } 
            set 
            { 
                if(_tB_UNIDADE != value) 
                { 
                    _tB_UNIDADE = value; 
                } 
            } 
        }
    }
}
