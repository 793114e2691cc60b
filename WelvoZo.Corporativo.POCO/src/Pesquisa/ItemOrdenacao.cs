/*
 * Describes one sort entry with a name, a code, a direction and a kind; Sentido and TipoItem are
 * non-nullable enums, so unset ones serialize as their zero value.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ItemOrdenacao
    {
        [DataMember]
        public string NomeItem { get; set; }
        [DataMember]
        public long? CodigoItem { get; set; }
        [DataMember]
        public SentidoOrdenacao Sentido { get; set; }
        [DataMember]
        public TipoItemOrdenacao TipoItem { get; set; }
    }
}
