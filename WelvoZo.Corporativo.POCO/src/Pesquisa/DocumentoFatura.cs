/*
 * Links a document to an invoicing record with its number, date, cost unit code, billing rule, a
 * Tramite and the invoicing user.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    public class DocumentoFatura
    {
        [DataMember]
        public Documento Documento { get; set; }
        [DataMember]
        public int? NumeroFatura { get; set; }
        /// <summary>
        /// DataFaturamento and CodigoUnidadeCusto are not nullable, so when never set they hold
        /// DateTime.MinValue and 0 and are still serialized.
        /// </summary>
        [DataMember]
        public DateTime DataFaturamento { get; set; }
        [DataMember]
        public short CodigoUnidadeCusto { get; set; }
        [DataMember]
        public RegraFaturamento? RegraFaturamento { get; set; }
        [DataMember]
        public Tramite Tramite { get; set; }
        [DataMember]
        public Usuario UsuarioFatura { get; set; }

    }
}
