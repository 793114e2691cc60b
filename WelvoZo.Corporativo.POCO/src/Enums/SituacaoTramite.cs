using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// Numbering runs in reverse of the declaration order, so sort by value, not by position.
    /// </summary>
    public enum SituacaoTramite
    {
        [StringValue("Finalizado")]
        FINALIZADO = 5,
        [StringValue("Pendente")]
        PENDENTE = 4,
        [StringValue("Extraviado")]
        EXTRAVIADO = 3,
        [StringValue("Rejeitado")]
        REJEITADO = 2,
        [StringValue("Aceito")]
        ACEITO = 1,

        // Spelling used by the routing follow-up (009 AcompanhaTramites): a routing still awaiting acceptance.
        [StringValue("Pendente")]
        Aguardando = PENDENTE,

        // Spelling used by the acceptance screen (008 Aceite): a routing pending receipt.
        [StringValue("Pendente")]
        PendenteRecebimento = PENDENTE
    }
}
