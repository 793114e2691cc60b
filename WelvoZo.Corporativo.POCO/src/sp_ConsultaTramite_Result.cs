/*
 * Holds one dispatch record as a data contract of settable properties. It carries origin and
 * destination unit codes with their display names, the sending user, status fields, an optional
 * parent dispatch and pouch details. Several members are value types that read 0 or false when
 * unset.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_ConsultaTramite_Result
    {
        [DataMember]
        public long CO_SEQ_TRAMITE { get; set; }

        [DataMember]
        public long? CO_DOCUMENTO { get; set; }

        [DataMember]
        public int? CO_MALOTE { get; set; }

        [DataMember]
        public int? CO_GRUPO { get; set; }

        [DataMember]
        public DateTime DT_TRAMITE { get; set; }

        [DataMember]
        public string ST_TIPO_ACAO { get; set; }

        [DataMember]
        public short CO_UNIDADE_ORIGEM { get; set; }

        [DataMember]
        public short CO_UNIDADE_DESTINO { get; set; }

        [DataMember]
        public decimal CO_USUARIO_ENVIO { get; set; }

        /// <summary>
        /// A byte, so the status range is 0 to 255; a larger code must be cast, and an unchecked
        /// cast wraps, so 256 becomes 0.
        /// </summary>
        [DataMember]
        public byte ST_TRAMITE { get; set; }

        [DataMember]
        public DateTime? DT_ST_TRAMITE { get; set; }

        [DataMember]
        public bool ST_ACOMPANHAMENTO { get; set; }

        /// <summary>
        /// Nullable long of the same type as CO_SEQ_TRAMITE, so one record's key can be placed here
        /// as another record's parent.
        /// </summary>
        [DataMember]
        public long? CO_TRAMITE_PAI { get; set; }

        [DataMember]
        public bool ST_ULTIMO_TRAMITE { get; set; }

        [DataMember]
        public string DS_NOME_UNIDADE_ORIGEM { get; set; }

        [DataMember]
        public string DS_NOME_REGISTRO_DESTINO { get; set; }

        [DataMember]
        public string DS_NOME_REGISTRO_ORIGEM { get; set; }

        [DataMember]
        public string DS_NOME_UNIDADE_DESTINO { get; set; }

        [DataMember]
        public string DS_NOME_USUARIO_ENVIO { get; set; }

        /// <summary>
        /// Non-nullable even though CO_GRUPO is int?, so with no group this still reads 0.
        /// </summary>
        [DataMember]
        public int CO_TIPO_GRUPO { get; set; }

        /// <summary>
        /// Decimal, so weights keep exact decimal digits; for example, 0.1 plus 0.2 gives exactly
        /// 0.3.
        /// </summary>
        [DataMember]
        public decimal? NU_PESO { get; set; }

        [DataMember]
        public long? NU_MALOTE { get; set; }

        [DataMember]
        public byte? NU_TIPO_MALOTE { get; set; }
    }
}
