/*
 * Carries the outcome of one tramitação step back to a caller. It holds the error state, message
 * text and a Cor value, the origin and destination units, queue position and counts, and the
 * TB_TRAMITE records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [DataContract]
    public class TramitacaoTOB
    {
        /// <summary>
        /// Public field rather than a property, defaulting to false. DataMember still serializes
        /// it.
        /// </summary>
        [DataMember]
        public Boolean IsError = false;
        [DataMember]
        public int IdErro { get; set; }
        [DataMember]
        public String Messagem { get; set; }
        [DataMember]
        public String Cor { get; set; }
        [DataMember]
        public TB_UNIDADE UnidadeDestino { get; set; }
        /// <summary>
        /// Destination key kept beside UnidadeDestino. Nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public short CoUnidadeDestino { get; set; }
        [DataMember]
        public short CoUnidadeOrigem { get; set; }
        [DataMember]
        public string NuFormatado { get; set; }
        [DataMember]
        public string TipoItem { get; set; }
        [DataMember]
        public int NuFila { get; set; }
        [DataMember]
        public int QtdeMaloteFila { get; set; }
        [DataMember]
        public int QtdeTotalFila { get; set; }
        [DataMember]
        public List<TB_TRAMITE> Tramites { get; set; }
    }
}
