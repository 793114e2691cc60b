/*
 * Maps one row of the agency malote-registration percentage procedure into a serializable chart
 * point holding the month, the agency totals and the percentage.
 */
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Relatorio
{
    public class PercentualCadastroMaloteMensal
    {
        [DataMemberAttribute]
        public string Período { get; set; }
        [DataMemberAttribute]
        public int QtdeAgenciaAtiva { get; set; }
        [DataMemberAttribute]
        public int QtdeAgencia { get; set; }
        [DataMemberAttribute]
        public decimal Percentual { get; set; }
        /// <summary>
        /// Retorna o resultado da procedure para gerar o gráfico de percentual do cadastro de malotes
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static PercentualCadastroMaloteMensal GetPercentualCadastroMaloteMensal(sp_PercentualAgenciasCadastraMalotes_Result result)
        {
            // Every nullable column falls back to 0, so a month the procedure returns without
            // figures still plots as zero instead of failing on Value. The active-agency figure is
            // cast to int before it is stored.
            return new PercentualCadastroMaloteMensal()
            {
                Período = result.Mês,
                Percentual = result.Percentual == null ? 0 : result.Percentual.Value,
                QtdeAgencia = result.Total_de_Agências == null ? 0 : result.Total_de_Agências.Value,
                QtdeAgenciaAtiva = result.Agências_Ativas == null ? 0 : (int)result.Agências_Ativas.Value
            };
        }
    }
}
