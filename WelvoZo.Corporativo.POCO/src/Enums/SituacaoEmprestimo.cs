/*
 * Six loan situations numbered 1 to 6, each with its Portuguese label through StringValue.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// Enumerador das situações do empréstimo
    /// </summary>
    public enum SituacaoEmprestimo
    {
        /// <summary>
        /// Values start at 1, so the default 0 of an uninitialized field matches no member.
        /// </summary>
        [StringValue("Pendente")]
        PENDENTE = 1,
        [StringValue("Emprestado")]
        EMPRESTADO = 2,
        [StringValue("Renovado")]
        RENOVADO = 3,
        [StringValue("Finalizado")]
        FINALIZADO = 4,
        [StringValue("Vencido")]
        VENCIDO = 5,
        [StringValue("Negado")]
        NEGADO = 6,
    }
}
