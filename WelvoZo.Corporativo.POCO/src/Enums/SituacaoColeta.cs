/*
 * Five pickup situations numbered 1 to 5; unlike most enums here, the members carry no StringValue
 * text.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum SituacaoColeta
    {
        Pendente = 1,

        Agendada = 2,

        Realizada = 3,

        Cancelada = 4,

        Extraviada = 5
    }
}
