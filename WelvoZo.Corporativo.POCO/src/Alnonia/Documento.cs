/*
 * Serializable data holder for one document: its consortium type, document kind, contract number
 * and holder identification. The file content travels in BytesArr, together with its extension.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Alnonia
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Documento
    {
        [DataMember]
        public Byte[] BytesArr { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public ETipoConsorcio TipoConsorcio { get; set; }

        [DataMember]
        public ETipoDocumento TipoDocumento { get; set; }

        [DataMember]
        public string NumeroContrato { get; set; }

        /// <summary>
        /// This property is not a DataMember, so it is computed on each read rather than
        /// serialized. It returns NumeroCpf unless that is null or whitespace, and otherwise
        /// NumeroCnpj, which may itself be null.
        /// </summary>
        public string NumeroCpfCnpj
        {
            get
            {
                return string.IsNullOrWhiteSpace(NumeroCpf) ? NumeroCnpj : NumeroCpf;
            }
        }

        [DataMember]
        public string NumeroCpf { get; set; }

        [DataMember]
        public string NumeroCnpj { get; set; }

        [DataMember]
        public string NumeroRg { get; set; }

        [DataMember]
        public string NomeConsorciado { get; set; }
    }
}
