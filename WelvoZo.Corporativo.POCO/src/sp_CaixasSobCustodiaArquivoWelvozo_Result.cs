/*
 * Flat row of a name, an optional QTDE count, a description and an ORIGEM string, all plain
 * auto-properties.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true)]
    public class sp_CaixasSobCustodiaArquivoWelvozo_Result 
    {
        [System.Runtime.Serialization.DataMember]
    	public string NO_FANTASIA {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public int? QTDE {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string DS_NOME {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public string ORIGEM {get; set;}
    }
}
