using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Relatorio
{
    /// <summary>
    /// One month's pouch distribution count for the chart.
    /// </summary>
    public class MalotesDistribuidosMensal
    {
        [DataMemberAttribute]
        public string Período { get; set; }
        [DataMemberAttribute]
        public int QtdeMalote { get; set; }
        /// <summary>
        /// Retorna o resultado da procedure para gerar o gráfico de malotes distribuidos por mês
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static MalotesDistribuidosMensal GetMalotesDistribuidosMensal(MalotesDistribuidosAgencia_Result result)
        {
            // A null count from the procedure is reported as zero pouches.
            return new MalotesDistribuidosMensal()
            {
                Período = result.DATA,
                QtdeMalote = result.QTD_MALOTES == null ? 0 : result.QTD_MALOTES.Value
            };
        }
    }
}
