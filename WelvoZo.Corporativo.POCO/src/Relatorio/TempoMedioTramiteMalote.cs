/*
 * Carries one report row, a text column and four nullable int columns, and builds itself from a
 * query result row.
 */
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Relatorio
{
    public class TempoMedioTramiteMalote
    {
        [DataMember]
        public string Solrevia { get; set; }

        [DataMember]
        public int? AgenciaSolrevia { get; set; }

        [DataMember]
        public int? SolreviaSedoc { get; set; }

        [DataMember]
        public int? SolreviaJad { get; set; }

        [DataMember]
        public int? JadSedoc { get; set; }

        /// <summary>
        /// Copies SOLREVIA, AGENCIA_SOLREVIA, SOLREVIA_SEDOC, SOLREVIA_JAD and JAD_SEDOC field for
        /// field into a new instance with no checks, so AGENCIA_SOLREVIA 4 gives AgenciaSolrevia 4.
        /// </summary>
        public static TempoMedioTramiteMalote GetMalotesDistribuidosMensal(TempoMedioTramiteMalote_Result result)
        {
            return new TempoMedioTramiteMalote()
            {
                Solrevia = result.SOLREVIA,
                AgenciaSolrevia = result.AGENCIA_SOLREVIA,
                SolreviaSedoc = result.SOLREVIA_SEDOC,
                SolreviaJad = result.SOLREVIA_JAD,
                JadSedoc = result.JAD_SEDOC
            };
        }
    }
}
