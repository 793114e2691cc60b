using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa das imagens de um documento
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class ImagemDocumento
    {
        [DataMember]
        public long CodigoDocumento { get; set; }
    }
}
