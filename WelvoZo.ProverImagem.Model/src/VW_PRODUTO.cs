using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Product as the image services show it.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class VW_PRODUTO
    {
        [DataMember]
        public virtual string NO_PRODUTO { get; set; }
    }
}
