/*
 * Serializable document summary returned to callers. The constructor copies product, document
 * type, origin unit, creation date and formatted number from a document entity. Members it does
 * not touch, such as the endorsement number, contract or CPF/CNPJ fields, keep their defaults
 * unless set elsewhere.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true),
    KnownType(typeof(UnidadeResponse)),
    KnownType(typeof(MetadataResponse))]
    public class DocumentoResponse
    {
        [DataMemberAttribute]
        public string CodigoUnidadeOrigem { get; set; }
        [DataMemberAttribute]
        public string NomeProduto { get; set; }
        [DataMemberAttribute]
        public string DataAddHCP { get; set; }
        [DataMemberAttribute]
        public string IdHCP { get; set; }
        [DataMemberAttribute]
        public int NumeroEndosso { get; set; }
        [DataMemberAttribute]
        public string CodigoDiretoria { get; set; }
        [DataMemberAttribute]
        public string NomeEmpresaParceira { get; set; }
        [DataMemberAttribute]
        public Int16? CodigoTipoDocumento { get; set; }
        [DataMemberAttribute]
        public Int16? CodigoProduto { get; set; }
        [DataMemberAttribute]
        public string NumeroSinistro { get; set; }
        [DataMemberAttribute]
        public string NumeroSCPJUD { get; set; }
        [DataMemberAttribute]
        public string NumeroProposta { get; set; }
        [DataMemberAttribute]
        public string NumeroContrato { get; set; }
        [DataMemberAttribute]
        public string CPFeCNPJ { get; set; }
        [DataMemberAttribute]
        public string Ramo { get; set; }
        [DataMemberAttribute]
        public string DescricaoTipoDocumento { get; set; }
        [DataMemberAttribute]
        public string NumeroProcesso { get; set; }

        /// <summary>
        /// Leaves every member at its default so callers can fill the object themselves.
        /// </summary>
        public DocumentoResponse() { }

        /// <summary>
        /// Reads VW_PRODUTO_TIPO_DOCUMENTO without a null check, so the document and its
        /// product/document-type view must be present, or construction throws
        /// NullReferenceException.
        /// </summary>
        public DocumentoResponse(TB_DOCUMENTOS doc)
        {
            DescricaoTipoDocumento = doc.VW_PRODUTO_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO;
            CodigoTipoDocumento = doc.VW_PRODUTO_TIPO_DOCUMENTO.CO_TIPO_DOCUMENTO;
            NomeProduto = doc.DescricaoProduto;
            CodigoProduto = doc.VW_PRODUTO_TIPO_DOCUMENTO.CO_PRODUTO;
            // This member receives the origin unit's name, and an empty string rather than null
            // when the document has no origin unit.
            CodigoUnidadeOrigem = doc.VW_UNIDADE_ORIGEM != null ? doc.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE : String.Empty;
            // The creation date is turned into text with the current culture's default format, so
            // its layout depends on the server's settings.
            DataAddHCP = doc.DT_CRIACAO.ToString();
            IdHCP = doc.NUMERO_FORMATADO;
        }
    }
}
