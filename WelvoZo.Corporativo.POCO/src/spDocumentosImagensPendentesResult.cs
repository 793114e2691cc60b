/*
 * Flat row giving a document type code and description, a document key, a CO_SEQ_PRODUTO_TIPODOC
 * value, optional image and day counts, and an int ST_BLOQUEADO; no logic in any setter.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true)]
    public class spDocumentosImagensPendentesResult 
    {
        [System.Runtime.Serialization.DataMember]
    	public short CO_SEQ_TIPO_DOCUMENTO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_TIPO_DOCUMENTO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public long CO_DOCUMENTO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int CO_SEQ_PRODUTO_TIPODOC {get; set;}
        /// <summary>
        /// Both counts are nullable, so null is distinct from zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public int? QTDE_IMAGENS {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int? QTDE_DIAS_PENDENTENTES {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int ST_BLOQUEADO {get; set;}
    }
}
