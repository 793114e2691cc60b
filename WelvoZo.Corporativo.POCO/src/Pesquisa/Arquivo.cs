/*
 * Carries a file's raw bytes with extension and description, linked to a document; since Content
 * is a plain byte array, the whole payload is serialized inline with the record.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    public class Arquivo
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Documento Documento { get; set; }
        [DataMember]
        public byte[] Content { get; set; }
        [DataMember]
        public string Extensao { get; set; }
        [DataMember]
        public string Descricao { get; set; }
        [DataMember]
        public bool? Ativo { get; set; }
    }
}
