/*
 * Keeps a code and a phone Numero and Tipo, both strings, so a number keeps any leading zeros.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Telefone
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public string Numero { get; set; }
        [DataMember]
        public string Tipo { get; set; }
    }
}
