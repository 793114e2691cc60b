/*
 * Links a CO_TIPO_GRUPO code to a TB_GRUPO_DADOS, with a description, the flags ST_REPETIR,
 * ST_CONTRATADO, ST_OBRIGATORIO and ST_RELACIONAMENTO, and creation data. It implements
 * IRLGrupoDados through ChavePrimaria. CO_GRUPO_DADOS detaches a loaded TB_GRUPO_DADOS whose
 * CO_SEQ_GRUPO_DADOS no longer matches the new key.
 */
using System;
using WelvoZo.Util.Attributes;
using WelvoZo.Corporativo.POCO.Interfaces;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true), System.Runtime.Serialization.KnownType(typeof(TB_GRUPO_DADOS))]
    public class RL_TG_GRUPO_DADOS : IRLGrupoDados
    {
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual int CO_SEQ_TG_GRUPO_DADOS {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual byte CO_TIPO_GRUPO {get; set;}
        private int _cO_GRUPO_DADOS;
        [System.Runtime.Serialization.DataMember]
    	public virtual int CO_GRUPO_DADOS 
        { get 
            { return _cO_GRUPO_DADOS; } 
            set 
            { 
                if(_cO_GRUPO_DADOS != value) 
                { 
                    // Example: a loaded group with key 8 survives setting 8 but is set to null
                    // when 9 is assigned.
                    if(this.TB_GRUPO_DADOS != null && this.TB_GRUPO_DADOS.CO_SEQ_GRUPO_DADOS != value) 
                    {
                        this.TB_GRUPO_DADOS = null; 
                    } 
                    _cO_GRUPO_DADOS = value; 
                } 
            } 
        }
        [System.Runtime.Serialization.DataMember]
    	public virtual string DS_TG_GRUPO_DADOS {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_REPETIR {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual DateTime DT_CADASTRO {get; set;}
        /// <summary>
        /// The creating user has no navigation property here, so nothing is cleared when it
        /// changes.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public virtual decimal CO_USUARIO_CADASTRO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_CONTRATADO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_OBRIGATORIO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_RELACIONAMENTO {get; set;}
        private TB_GRUPO_DADOS _tB_GRUPO_DADOS;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_GRUPO_DADOS TB_GRUPO_DADOS 
        { get 
            { return _tB_GRUPO_DADOS; } 
            set 
            { 
                if(_tB_GRUPO_DADOS != value) 
                { 
                    _tB_GRUPO_DADOS = value; 
                } 
            } 
        }
    	/// <summary>
    	/// ChavePrimaria is not a DataMember and is left out of serialization. It reads and writes
    	/// CO_SEQ_TG_GRUPO_DADOS directly.
    	/// </summary>
    	public int ChavePrimaria { get { return CO_SEQ_TG_GRUPO_DADOS; } set { CO_SEQ_TG_GRUPO_DADOS = value; } }
    }
}
