/*
 * Carries one grouped result row: an AnoMes text, a unit name, a tramite status and a nullable
 * Qtde_DOCUMENTO count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class RelatorioProvidenciaAceiteBI_Result
    {
        [DataMember]
        public string AnoMes { get; set; }

        [DataMember]
        public string NomeUnidade { get; set; }

        [DataMember]
        public string StatusTramite { get; set; }

        [DataMember]
        public Nullable<int> Qtde_DOCUMENTO { get; set; }
    }
}
