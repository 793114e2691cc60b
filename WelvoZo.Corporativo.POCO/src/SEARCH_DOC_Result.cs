/*
 * Flat, non-virtual row pairing a document and optional protocol with a document type description,
 * one metadata name and value, and an optional group with its type description; setters have no
 * logic.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true)]
    public class SEARCH_DOC_Result 
    {
        [System.Runtime.Serialization.DataMember]
    	public long CO_DOCUMENTO {get; set;}
        /// <summary>
        /// Nullable, so a row may have no protocol while CO_DOCUMENTO always holds a value.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public long? CO_PROTOCOLO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_TIPO_DOCUMENTO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_METADATA {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string TX_METADATA_VALUE {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int? CO_GRUPO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_TIPO_GRUPO {get; set;}
    }
}
