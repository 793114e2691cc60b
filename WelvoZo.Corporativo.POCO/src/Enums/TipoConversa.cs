namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Define a lista de tipos de conversa
    /// </summary>
    public enum TipoConversa
    {
        /// <summary>
        /// Dúvida
        /// </summary>
        [StringValue("Dúvida")]
        DUVIDA = 1,

        /// <summary>
        /// Divergência
        /// </summary>
        [StringValue("Divergência")]
        DIVERGENCIA = 2,

        /// <summary>
        /// Encerramento do acompanhamento
        /// </summary>
        [StringValue("Encerramento do acompanhamento")]
        ENCERRAMENTOACOMPANHAMENTO = 3,

        // Spellings used by the routing follow-up (009 AcompanhaTramites).
        [StringValue("Divergência")]
        Divergencia = DIVERGENCIA,
        [StringValue("Encerramento do acompanhamento")]
        Cancelamento = ENCERRAMENTOACOMPANHAMENTO,

        // Spellings used by the acceptance screen (008 GridAceiteItens): closing the follow-up
        // sets Acompanhamento and is saved under Indefinido, as an "Encerramento" message.
        [StringValue("Encerramento do acompanhamento")]
        Acompanhamento = ENCERRAMENTOACOMPANHAMENTO,
        [StringValue("Encerramento do acompanhamento")]
        Indefinido = ENCERRAMENTOACOMPANHAMENTO,
        // Acceptance through the closing dialog; not a stored conversation type.
        [StringValue("Aceite")]
        Aceitar = 4
    }
}
