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
        ENCERRAMENTOACOMPANHAMENTO = 3
    }
}
