/*
 * Search filter whose nullable members can be left null, telling no value apart from zero or
 * false; IsReference makes the serializer keep object identity.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa de imagens rejeitadas
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class ImagemRejeitada
    {
        [DataMember]
        public int? CoFila { get; set; }
        /// <summary>
        /// NuPacote, CoProduto and Proxima are non-nullable, so they are always sent, as 0 or false
        /// when unset.
        /// </summary>
        [DataMember]
        public long NuPacote { get; set; }
        [DataMember]
        public short CoProduto { get; set; }
        [DataMember]
        public bool Proxima { get; set; }
        [DataMember]
        public bool? Revisada { get; set; }
        [DataMember]
        public bool? HasMetadata { get; set; }
        [DataMember]
        public string ValorMetadata { get; set; }
        [DataMember]
        public string DsErro { get; set; }
        [DataMember]
        public string DsNomeTrabalho { get; set; }
        [DataMember]
        public short? TipoRejeicao { get; set; }
        /// <summary>
        /// Start and end of the registration date range, each optional.
        /// </summary>
        [DataMember]
        public DateTime? DtCadastroInicial { get; set; }
        [DataMember]
        public DateTime? DtCadastroFinal { get; set; }
    }
}
