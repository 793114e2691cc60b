/*
 * Flat RL_UNIDADE_CAIXA record with a key, an int CNPJ_UNIDADE_CAIXA, type and name strings, a
 * byte code and an optional CO_UNIDADE, all plain auto-properties with no navigation objects, so
 * setting one has no side effects.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true)]
    public class RL_UNIDADE_CAIXA 
    {
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual int CO_SEQ_UNIDADE_CAIXA {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual int CNPJ_UNIDADE_CAIXA {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual string TIPO_UNIDADE_CAIXA {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual string NOME_UNIDADE_CAIXA {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual byte COD_UNIDADE_CAIXA {get; set;}
        /// <summary>
        /// Nullable, so a record can exist with no CO_UNIDADE value at all.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public virtual short? CO_UNIDADE {get; set;}
    }
}
