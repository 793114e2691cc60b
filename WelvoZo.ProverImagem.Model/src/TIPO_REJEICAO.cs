using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Reason why an image was rejected.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class TIPO_REJEICAO
    {
        [DataMember]
        public virtual short CO_SEQ_TIPO_REJEICAO { get; set; }
        [DataMember]
        public virtual string DS_REJEICAO { get; set; }
    }
}
