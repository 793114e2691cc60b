/*
 * Fixed list of colors, each member carrying its Portuguese name through StringValue. The numeric
 * values are not contiguous, so code must not assume a range or step by one between members.
 */
namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    public enum Cor
    {
        /// <summary>
        /// BRANCO alone uses 1; the next member starts at 66.
        /// </summary>
        [StringValue("Branco")]
        BRANCO = 1,

        [StringValue("Cinza")]
        CINZA = 66,

        [StringValue("Roxo")]
        ROXO = 67,

        [StringValue("Laranja Escuro")]
        LARANJAESCURO = 68,

        [StringValue("Azul")]
        AZUL = 69,

        /// <summary>
        /// Values 70 and 72 are unused, so the run from 66 to 92 has gaps.
        /// </summary>
        [StringValue("Água-marinha")]
        AGUAMARINHA = 71,

        [StringValue("Prata")]
        PRATA = 73,

        [StringValue("Preto")]
        PRETO = 74,

        [StringValue("Cinza Claro")]
        CINZACLARO = 75,

        [StringValue("Cinza Escuro")]
        CINZAESCURO = 76,

        [StringValue("Verde Oliva")]
        VERDEOLIVA = 77,

        [StringValue("Verde")]
        VERDE = 78,

        [StringValue("Dourado")]
        DOURADO = 79,

        [StringValue("Amarelo")]
        AMARELO = 80,

        [StringValue("Dourado Claro")]
        DOURADOCLARO = 81,

        [StringValue("Mostarda")]
        MOSTARDA = 82,

        [StringValue("Marrom")]
        MARROM = 83,

        [StringValue("Rútilo")]
        RUTILO = 84,

        [StringValue("Madeira")]
        MADEIRA = 85,

        [StringValue("Bordô")]
        BORDO = 86,

        [StringValue("Vermelho")]
        VERMELHO = 87,

        [StringValue("Vermelho Escuro")]
        VERMELHOESCURO = 88,

        [StringValue("Púrpura")]
        PURPURA = 89,

        [StringValue("Salmão Escuro")]
        SALMAOESCURO = 90,

        [StringValue("Lilás")]
        LILAS = 91,

        [StringValue("Cereja")]
        CEREJA = 92,

        /// <summary>
        /// Values jump from 92 to 110 here, and 110 to 120 then run consecutively to the end.
        /// </summary>
        [StringValue("Marrom Claro")]
        MARROMCLARO = 110,

        [StringValue("Marrom Escuro")]
        MARROMESCURO = 111,

        [StringValue("Rosea")]
        ROSEA = 112,

        [StringValue("Creme")]
        CREME = 113,

        [StringValue("Azul Marinho")]
        AZULMARINHO = 114,

        [StringValue("Verde Claro")]
        VERDECLARO = 115,

        [StringValue("Verde Escuro")]
        VERDEESCURO = 116,

        [StringValue("Verde Água")]
        VERDEAGUA = 117,

        [StringValue("Rosa")]
        ROSA = 118,

        [StringValue("Rosa Shocking")]
        ROSASHOCKING = 119,

        [StringValue("Laranja")]
        LARANJA = 120
    }
}
