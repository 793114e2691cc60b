using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa de imagens (named by the image service proxies; the client sets none of its fields).
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class Imagem
    {
    }
}
