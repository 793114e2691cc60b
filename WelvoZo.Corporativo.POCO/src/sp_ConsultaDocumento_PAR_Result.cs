/*
 * Carries one document record as settable auto-properties with no logic of their own, each marked
 * [DataMember] so a DataContractSerializer writes and reads every one. It holds the same members
 * as sp_ConsultaDocumento_Result plus entry, dispatch and exit dates and two user strings. Here
 * ST_ATIVO and NU_IMAGENS are non-nullable, and no Order is given, so the serialized member order
 * is alphabetical whatever the declaration order.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// With IsReference = true, the serializer gives each instance an id and writes a reference
    /// when the same object appears again in a graph, instead of a second copy; for
    /// DataContractSerializer the DataContract attribute decides the format, not [Serializable].
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_ConsultaDocumento_PAR_Result
    {
        [DataMember]
        public long CO_SEQ_DOCUMENTO { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public long? CO_DOCUMENTO_PAI { get; set; }

        [DataMember]
        public int CO_PROTIPODOC { get; set; }

        [DataMember]
        public short? CO_METADATA { get; set; }

        /// <summary>
        /// Non-nullable, so a creation date that was never set reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        [DataMember]
        public DateTime DT_CRIACAO { get; set; }

        /// <summary>
        /// A decimal rather than an integer type, so turning it into an int or long needs an
        /// explicit cast, which drops any fractional part.
        /// </summary>
        [DataMember]
        public decimal CO_USUARIO_CADASTRO { get; set; }

        [DataMember]
        public short CO_UNIDADE_CADASTRO { get; set; }

        [DataMember]
        public short? CO_UNIDADE_ORIGEM { get; set; }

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
        public long? CO_ULTIMO_TRAMITE { get; set; }

        [DataMember]
        public string DS_DESCRICAO_FINAL { get; set; }

        [DataMember]
        public bool? PERMISSAOACESSO { get; set; }

        [DataMember]
        public bool? POSSUIFILHOS { get; set; }

        [DataMember]
        public bool? POSSUIARQUIVO { get; set; }

        [DataMember]
        public int NU_IMAGENS { get; set; }

        [DataMember]
        public DateTime? DT_ENTRADA { get; set; }

        [DataMember]
        public DateTime? DT_ENVIO { get; set; }

        [DataMember]
        public DateTime? DT_SAIDA { get; set; }

        /// <summary>
        /// Despite the dt_ prefix this holds an int?, not a date, and the serialized member keeps
        /// the lower-case name exactly as written.
        /// </summary>
        [DataMember]
        public int? dt_aceito { get; set; }

        [DataMember]
        public int? dt_gesop { get; set; }

        [DataMember]
        public string USR_ENTRADA { get; set; }

        [DataMember]
        public string USR_SAIDA { get; set; }
    }
}
