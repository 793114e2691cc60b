using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Metadata value read from a rejected image.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class RL_IMG_REJEITADA_METADATA
    {
        [DataMember]
        public virtual short CO_METADA { get; set; }
        [DataMember]
        public virtual string TX_CONTEUDO { get; set; }

        /// <summary>
        /// Name of the metadata, filled by the client from its metadata cache; not sent.
        /// </summary>
        public string NomeMetadata { get; set; }
    }
}
