/*
 * Three actions with values 1 to 3, each tagged with a one-letter StringValue code.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum Acao
    {
        [StringValue("E")]
        ENTRADA = 1,
        [StringValue("S")]
        SAIDA = 2,
        [StringValue("A")]
        ACEITE = 3
    }
}
