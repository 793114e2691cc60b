/*
 * Flat row giving a document type code and description, optional document and day counts, and a
 * CO_PRODUTO code, held in plain auto-properties.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true)]
    public class spImagensPendentesResult 
    {
        [System.Runtime.Serialization.DataMember]
    	public short CO_SEQ_TIPO_DOCUMENTO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_TIPO_DOCUMENTO {get; set;}
        /// <summary>
        /// Nullable counts let a missing value differ from zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public int? QTDE_DOCUMENTOS {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int? QTDE_DIAS_PENDENTENTES {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public short CO_PRODUTO {get; set;}
    }
}
