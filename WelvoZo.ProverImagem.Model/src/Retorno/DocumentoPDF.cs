using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model.Retorno
{
    /// <summary>
    /// A document's images as one PDF: the file itself, or where it was stored when it is too
    /// large to be sent.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DocumentoPDF
    {
        [DataMember]
        public byte[] Arquivo { get; set; }
        [DataMember]
        public string UrlBlobStorage { get; set; }
    }
}
