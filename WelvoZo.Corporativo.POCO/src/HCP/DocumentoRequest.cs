/*
 * Gathers the descriptive fields that accompany a document, such as origin unit, product,
 * proposal, partner, tax id, document type, contract and claim references. Dates and identifiers
 * are plain strings, so this type checks no format.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.HCP
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class DocumentoRequest
    {
        [DataMember]
        public string UnidadeOrigem { get; set; }

        /// <summary>
        /// Nullable, so the product code can be left unset, while NumeroEndosso below is a plain
        /// int and reads 0 when never assigned.
        /// </summary>
        [DataMember]
        public short? CodigoProduto { get; set; }

        [DataMember]
        public string NomeProduto { get; set; }

        [DataMember]
        public string NumeroProposta { get; set; }

        [DataMember]
        public string NomeEmpresaParceira { get; set; }

        [DataMember]
        public string CPFeCNPJ { get; set; }

        [DataMember]
        public short? CodigoTipoDocumento { get; set; }

        [DataMember]
        public string TipoDocumento { get; set; }

        [DataMember]
        public string NumeroContrato { get; set; }

        [DataMember]
        public int NumeroEndosso { get; set; }

        /// <summary>
        /// A date kept as a string, in whatever format the caller sends.
        /// </summary>
        [DataMember]
        public string DataAddHCP { get; set; }

        [DataMember]
        public string IdHCP { get; set; }

        [DataMember]
        public string NumeroSCPJUD { get; set; }

        [DataMember]
        public string NumeroSinistro { get; set; }

        [DataMember]
        public string CodigoDiretoria { get; set; }

        [DataMember]
        public string Ramo { get; set; }
        
        [DataMember]
        public string NumeroProcesso { get; set; }
    }
}
