/*
 * Three members with fixed codes 89, 94 and 95 and no attached text, unlike most enums here.
 */
namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum Empresa
    {
        WELVOZO = 89,

        PELVOFEN = 94,
        
        SYRIBEX = 95
    }
}
