/*
 * Service status with two values, in service as 1 and finished as 2, each with a Portuguese label.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum StatusAtendimento
    {
        [StringValue("Em Atendimento")]
        EM_ATENDIMENTO = 1,
        [StringValue("Finalizado")]
        FINALIZADO = 2
    }
}
