/*
 * Serializable tree of tramite steps. Each node carries its type, dates and destination unit as
 * text, the step's sequence number and status byte, and the names of those responsible for entry
 * and exit. Child nodes are held in Subordinates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true),
    KnownType(typeof(TramiteHierarquia))]
    public class TramiteHierarquia
    {
        [DataMemberAttribute]
        public string TipoTramite { get; set; }
        [DataMemberAttribute]
        public string DataTramite { get; set; }
        [DataMemberAttribute]
        public string DataSaidaTramite { get; set; }
        [DataMemberAttribute]
        public string UnidadeDestino { get; set; }
        [DataMemberAttribute]
        public long CO_SEQ_TRAMITE { get; set; }
        [DataMemberAttribute]
        public byte ST_TRAMITE { get; set; }
        [DataMemberAttribute]
        public string NomeResponsavelEntrada { get; set; }
        [DataMemberAttribute]
        public string NomeResponsavelSaida { get; set; }
        /// <summary>
        /// Child steps; IsReference lets shared nodes serialize once, as references.
        /// </summary>
        [DataMemberAttribute]
        public List<TramiteHierarquia> Subordinates { get; set; }
    }
}
