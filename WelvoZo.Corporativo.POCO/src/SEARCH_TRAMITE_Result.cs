/*
 * Flat row describing one tramite: its key, type description and ST_TIPO_TRAMITE string, date,
 * grouping and group description, origin and destination unit codes with names, and the sending
 * user with name. All members are plain auto-properties.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true)]
    public class SEARCH_TRAMITE_Result 
    {
        [System.Runtime.Serialization.DataMember]
    	public string DS_TIPO_TRAMITE {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public long CO_TRAMITE {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public DateTime DT_TRAMITE {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int CO_AGRUPADOR {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_DESCRICAO_GRUPO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string ST_TIPO_TRAMITE {get; set;}
        /// <summary>
        /// Origin and destination each come as a short code with a separate string name. Nothing
        /// here checks that the two agree.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public short CO_UNIDADE_ORIGEM {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_UNIDADE_ORIGEM {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public short CO_UNIDADE_DESTINO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_UNIDADE_DESTINO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int CO_USUARIO_ENVIO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_NOME_USU_ENVIO {get; set;}
        /// <summary>
        /// Nullable, unlike DT_TRAMITE, so a null means no removal date is present.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public DateTime? DT_REMOCAO {get; set;}
    }
}
