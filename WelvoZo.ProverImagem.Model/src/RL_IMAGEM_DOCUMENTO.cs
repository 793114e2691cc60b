using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Link between a stored image and a document.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class RL_IMAGEM_DOCUMENTO
    {
        [DataMember]
        public virtual long CO_IMAGEM { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_TIPIFICACAO { get; set; }
        [DataMember]
        public virtual TB_IMAGEM TB_IMAGEM { get; set; }
    }
}
