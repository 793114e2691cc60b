using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Named by the image service proxies (signatures and known types); the client reads none of its columns.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class TB_LOG_IMAGEM_BUDA
    {
    }
}
