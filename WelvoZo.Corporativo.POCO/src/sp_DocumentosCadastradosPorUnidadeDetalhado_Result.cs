/*
 * Holds one detailed row as a data contract whose members are all strings except CODIGO_DOCUMENTO.
 * That includes the authentication date and the attachment and image flags, so readers parse those
 * values themselves.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_DocumentosCadastradosPorUnidadeDetalhado_Result
    {
        [DataMember]
        public string PRODUTO { get; set; }

        [DataMember]
        public string TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public long CODIGO_DOCUMENTO { get; set; }

        [DataMember]
        public string VALOR_METADATA_PRINCIPAL { get; set; }

        /// <summary>
        /// A string rather than DateTime, so its format is whatever the producer wrote, and
        /// comparing two values compares text.
        /// </summary>
        [DataMember]
        public string DATA_AUTENTICACAO { get; set; }

        [DataMember]
        public string NOME_UNIDADE { get; set; }

        [DataMember]
        public string TIPO_UNIDADE { get; set; }

        [DataMember]
        public string POSSUI_ANEXO { get; set; }

        [DataMember]
        public string POSSUI_IMAGEM { get; set; }
    }
}
