/*
 * Keeps an EpcAscii string beside an agrupador kind and code; TipoAgrupador is a raw byte? rather
 * than an enum, so its values are not checked here.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ItemRFID
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public byte? TipoAgrupador { get; set; }
        [DataMember]
        public long? CodigoDoAgrupador { get; set; }//codigo do documento/grupo
        [DataMember]
        public string EpcAscii { get; set; } 
    }
}
