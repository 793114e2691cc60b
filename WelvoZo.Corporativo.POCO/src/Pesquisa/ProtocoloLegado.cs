/*
 * Records a legacy protocol entry pointing to a document and a grouping, with flags, a type byte,
 * a legacy code, and who registered and removed it and when.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// This contract does not set IsReference, so if UsuarioCadastro and UsuarioRemocao are the
    /// same object, it is written twice and read back as two copies.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Agrupador))]
    [KnownType(typeof(Usuario))]
    public class ProtocoloLegado
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Int16? FlagLegado { get; set; }
        [DataMember]
        public bool? FlagRemovido { get; set; }
        [DataMember]
        public byte? Tipo { get; set; }
        [DataMember]
        public Documento Documento { get; set; }
        [DataMember]
        public Agrupador Agrupador { get; set; }
        [DataMember]
        public int? CodigoLegado { get; set; }
        [DataMember]
        public Usuario UsuarioCadastro { get; set; }
        [DataMember]
        public DateTime? DataCadastro { get; set; }
        [DataMember]
        public DateTime? DataRemocao { get; set; }
        [DataMember]
        public Usuario UsuarioRemocao { get; set; }
    }
}
