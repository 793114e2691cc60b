/*
 * Holds one document record joined with its product and document-type fields as a data contract of
 * settable properties. It matches sp_ConsultaMetadadoExato_Result member for member, plus
 * ST_TRATADO, CO_TIPO_AUTENTICACAO and NU_IMAGENS. Its DT_CRIACAO and ST_ATIVO are non-nullable
 * where that type allows null. Unset value-type members serialize as their defaults: 0, false or
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_ConsultaMetadadoExatoHCP_Result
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

        /// <summary>
        /// Non-nullable here, unlike DT_CRIACAO in sp_ConsultaMetadadoExato_Result, so a missing
        /// date arrives as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DT_CRIACAO { get; set; }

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

        [DataMember]
        public bool ST_ATIVO { get; set; }

        [DataMember]
        public int NU_IMAGENS { get; set; }

        /// <summary>
        /// Present only in this variant of the exact-metadata records; it defaults to false when
        /// never set.
        /// </summary>
        [DataMember]
        public bool ST_TRATADO { get; set; }

        [DataMember]
        public short? CO_TIPO_AUTENTICACAO { get; set; }

        [DataMember]
        public int CO_SEQ_PRODUTO_TIPODOC { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        /// <summary>
        /// A short, while CO_SEQ_PRODUTO_TIPODOC is an int, so values from that key do not fit here
        /// without a narrowing cast.
        /// </summary>
        [DataMember]
        public short CO_PRODUTO { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public short CO_TIPO_DOCUMENTO { get; set; }

        /// <summary>
        /// Nullable int with the same width as CO_SEQ_PRODUTO_TIPODOC, so a value of that key can
        /// be stored here without conversion.
        /// </summary>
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
