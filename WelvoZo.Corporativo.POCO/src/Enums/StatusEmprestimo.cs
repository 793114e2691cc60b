/*
 * Loan status that reuses the two StatusAtendimento labels and values for 1 and 2, and adds under
 * analysis as 3 and cancelled as 4; the two enums remain separate types.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum StatusEmprestimo
    {
        [StringValue("Em Atendimento")]
        EM_ATENDIMENTO = 1,
        [StringValue("Finalizado")]
        FINALIZADO = 2,
        [StringValue("Em Análise")]
        EM_ANALISE = 3,
        [StringValue("Cancelado")]
        CANCELADO = 4
    }
}
