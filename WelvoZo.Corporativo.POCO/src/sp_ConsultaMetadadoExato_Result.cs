/*
 * Holds one document record joined with its product and document-type fields as a data contract of
 * settable properties. It shares every member with sp_ConsultaMetadadoExatoHCP_Result except
 * ST_TRATADO, CO_TIPO_AUTENTICACAO and NU_IMAGENS, which it lacks. Here ST_ATIVO and DT_CRIACAO
 * are nullable, so null is kept instead of being turned into false or DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_ConsultaMetadadoExato_Result
    {
        [DataMember]
        public long CO_SEQ_DOCUMENTO { get; set; }

        [DataMember]
        public long? CO_DOCUMENTO_PAI { get; set; }

        [DataMember]
        public int CO_PROTIPODOC { get; set; }

        [DataMember]
        public bool ST_ORIGINAL { get; set; }

        [DataMember]
        public DateTime? DT_AUTENTICACAO { get; set; }

        [DataMember]
        public string ST_ORIGEM_ENTRADA { get; set; }

        [DataMember]
        public string ST_TIPO_ENTRADA { get; set; }

        [DataMember]
        public decimal CO_USUARIO_CADASTRO { get; set; }

        [DataMember]
        public short CO_UNIDADE_CADASTRO { get; set; }

        [DataMember]
        public short? CO_UNIDADE_ORIGEM { get; set; }

        [DataMember]
        public bool ST_POSSUI_IMAGEM { get; set; }

        [DataMember]
        public long? CO_ULTIMO_TRAMITE { get; set; }

        /// <summary>
        /// Nullable here, while the HCP variant declares bool; code mapping one type to the other
        /// must choose what null becomes.
        /// </summary>
        [DataMember]
        public bool? ST_ATIVO { get; set; }

        /// <summary>
        /// Declared after ST_ATIVO, but with no Order set the serializer writes members
        /// alphabetically, so moving this line does not change the output.
        /// </summary>
        [DataMember]
        public DateTime? DT_CRIACAO { get; set; }

        [DataMember]
        public int CO_SEQ_PRODUTO_TIPODOC { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public short CO_PRODUTO { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public short CO_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public int? CO_PRODUTO_TIPODOC_PAI { get; set; }

        [DataMember]
        public short? CO_METADATA_PRINCIPAL { get; set; }

        [DataMember]
        public string DS_DESCRICAO_FINAL { get; set; }

        [DataMember]
        public short? NU_ORDEM { get; set; }

        [DataMember]
        public bool ST_ANEXO { get; set; }

        [DataMember]
        public bool ST_POSSUI_ANEXO { get; set; }

        [DataMember]
        public bool ST_RESTRITO { get; set; }

        [DataMember]
        public bool ST_TIPIFICADOR { get; set; }
    }
}
