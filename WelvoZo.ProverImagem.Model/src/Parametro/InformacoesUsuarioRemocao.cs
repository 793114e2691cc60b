using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model.Parametro
{
    /// <summary>
    /// Who removes an image, from which machine, and why.
    /// </summary>
    [DataContract]
    [Serializable]
    public class InformacoesUsuarioRemocao : InformacoesUsuarioConsulta
    {
        [DataMember]
        public string JustificativaExclusao { get; set; }
    }
}
