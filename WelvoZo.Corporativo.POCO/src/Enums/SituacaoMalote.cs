using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// The one-letter text is the stored code; ESTOQUE_CENTRAL uses "T" and CADASTRADO uses "R",
    /// not their initials.
    /// </summary>
    public enum SituacaoMalote
    {
        [StringValue("P")]
        PENDENTE = 1,
        [StringValue("D")]
        DISPONIVEL = 2,
        [StringValue("E")]
        ENVIADO = 3,
        [StringValue("C")]
        CANCELADO = 4,
        [StringValue("T")]
        ESTOQUE_CENTRAL = 5,
        [StringValue("X")]
        EXTRAVIADO = 6,
        [StringValue("R")]
        CADASTRADO = 7,

        // Situations of the GEALC/governorship flow that the preparation screen (008
        // PrepararMaloteView) tells apart from ENVIADO. Their stored codes are not in the
        // program: the next free values and letters are assumed.
        [StringValue("A")]
        É_ENVIADO = 8,
        [StringValue("G")]
        GEALC_DISTRIBUIDO = 9,
        [StringValue("L")]
        GEALC_ENVIADO = 10,
        [StringValue("V")]
        GOVERNADORIA_ENVIADO = 11

    }
}
