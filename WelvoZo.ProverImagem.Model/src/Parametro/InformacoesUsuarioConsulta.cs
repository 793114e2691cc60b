using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model.Parametro
{
    /// <summary>
    /// Who asks the image services for a file, and from which machine, so that the services can
    /// log the access.
    /// </summary>
    [DataContract]
    [Serializable]
    public class InformacoesUsuarioConsulta
    {
        [DataMember]
        public decimal CodigoUsuario { get; set; }
        [DataMember]
        public string CpfUsuario { get; set; }
        [DataMember]
        public string LoginUsuario { get; set; }
        [DataMember]
        public string HostNameUsuario { get; set; }
        [DataMember]
        public string IpUsuario { get; set; }
        [DataMember]
        public string Sistema { get; set; }
    }
}
