/*
 * Describes a file made available to a user, by name and location, as a flat data contract of
 * nullable values.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ArquivoDisponibilizacao
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public DateTime? DataCriacao { get; set; }
        [DataMember]
        public decimal? CodigoUsuario { get; set; }
        [DataMember]
        public string NomeDoArquivo { get; set; }
        /// <summary>
        /// Kept as a member separate from NomeDoArquivo; nothing in this class copies or derives
        /// one from the other.
        /// </summary>
        [DataMember]
        public string NomeDoArquivoLike { get; set; }
        [DataMember]
        public string LocalDoArquivo { get; set; }
        [DataMember]
        public bool? Ativo { get; set; }
        [DataMember]
        public int? CodigoArquivo { get; set; }
    }
}
