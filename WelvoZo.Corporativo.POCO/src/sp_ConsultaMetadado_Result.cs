/*
 * Holds one numbered document record as a data contract of settable properties. It is close to
 * sp_ConsultaDocumento_Result but adds LINHA. It also makes CO_UNIDADE_ORIGEM and the access,
 * children and file flags non-nullable, so those values read 0 or false when unset.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_ConsultaMetadado_Result
    {
        /// <summary>
        /// Nullable int, so an unnumbered record serializes LINHA as null rather than 0.
        /// </summary>
        [DataMember]
        public int? LINHA { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public long CO_SEQ_DOCUMENTO { get; set; }

        [DataMember]
        public long? CO_DOCUMENTO_PAI { get; set; }

        [DataMember]
        public int CO_PROTIPODOC { get; set; }

        [DataMember]
        public DateTime DT_CRIACAO { get; set; }

        [DataMember]
        public decimal CO_USUARIO_CADASTRO { get; set; }

        [DataMember]
        public short CO_UNIDADE_CADASTRO { get; set; }

        /// <summary>
        /// A plain short here, while the other document records declare short?, so an absent origin
        /// unit reads as 0.
        /// </summary>
        [DataMember]
        public short CO_UNIDADE_ORIGEM { get; set; }

        [DataMember]
        public string TX_CONTEUDO { get; set; }

        [DataMember]
        public bool ST_ORIGINAL { get; set; }

        [DataMember]
        public DateTime? DT_AUTENTICACAO { get; set; }

        [DataMember]
        public bool ST_POSSUI_IMAGEM { get; set; }

        [DataMember]
        public string ST_ORIGEM_ENTRADA { get; set; }

        [DataMember]
        public string ST_TIPO_ENTRADA { get; set; }

        [DataMember]
        public bool ST_ATIVO { get; set; }

        [DataMember]
        public short? CO_METADATA { get; set; }

        [DataMember]
        public long? CO_ULTIMO_TRAMITE { get; set; }

        [DataMember]
        public string DS_DESCRICAO_FINAL { get; set; }

        /// <summary>
        /// Plain bool here, unlike the bool? in sp_ConsultaDocumento_Result, so unset means false,
        /// not unknown.
        /// </summary>
        [DataMember]
        public bool PERMISSAOACESSO { get; set; }

        [DataMember]
        public bool POSSUIFILHOS { get; set; }

        [DataMember]
        public bool POSSUIARQUIVO { get; set; }

        [DataMember]
        public int NU_IMAGENS { get; set; }
    }
}
