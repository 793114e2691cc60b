using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// User as the image services show it.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class VW_USUARIO
    {
        [DataMember]
        public virtual string DS_NOME { get; set; }
    }
}
