/*
 * Flat data contract for one collection record: its sequence code, the malote code and number, the
 * corretora unit's code, description, address and UF, an optional JAD unit, a situation code, a
 * responsible user and several optional dates.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class ColetaEnvelopeResponse
    {
        [DataMember]
        public int CO_SEQ_COLETA { get; set; }
        [DataMember]
        public int CO_MALOTE { get; set; }
        /// <summary>
        /// Declared virtual, unlike the other members, so a derived type may override it.
        /// </summary>
        [DataMember]
        public virtual long NU_MALOTE { get; set; }
        [DataMember]
        public short CO_UNIDADE_CORRETORA { get; set; }
        [DataMember]
        public string DS_UNIDADE_CORRETORA { get; set; }
        [DataMember]
        public string DS_ENDERECO_CORRETORA { get; set; }
        /// <summary>
        /// Nullable, unlike CO_UNIDADE_CORRETORA, so a record may have no JAD unit.
        /// </summary>
        [DataMember]
        public short? CO_UNIDADE_JAD { get; set; }
        [DataMember]
        public string DS_UNIDADE_JAD { get; set; }
        [DataMember]
        public DateTime? DT_EXPEDICAO { get; set; }
        [DataMember]
        public DateTime? DT_COLETA { get; set; }
        [DataMember]
        public int ST_SITUACAO { get; set; }
        [DataMember]
        public DateTime? DT_AGENDAMENTO { get; set; }
        [DataMember]
        public int CO_USUARIO_RESPONSAVEL { get; set; }
        [DataMember]
        public DateTime? DT_INCLUSAO { get; set; }
        [DataMember]
        public string UF_UNIDADE_CORRETORA { get; set; }
    }
}
