/*
 * Sort direction, with ascending as 1 and descending as 2, each with a Portuguese label.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum SentidoOrdenacao
    {
        [StringValue("Ascendente")]
        Ascendente = 1,

        [StringValue("Descendente")]
        Descendente = 2
    }
}
