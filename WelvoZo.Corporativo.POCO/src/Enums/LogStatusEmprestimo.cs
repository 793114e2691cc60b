/*
 * Kinds of change written to a loan log: a priority change as 1 and a status change as 2, each
 * with a Portuguese label.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum LogStatusEmprestimo
    {

        [StringValue("Alteração de Prioridade do Empréstimo")]
        PrioridadeEmprestimo = 1,

        [StringValue("Alteração de Status do Empréstimo")]
        StatusEmprestimo = 2

    }
}
