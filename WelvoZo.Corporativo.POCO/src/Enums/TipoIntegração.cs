namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;
    
    /// <summary>
    /// Define a lista do tipos das integrações históricas
    /// </summary>
    public enum TipoIntegração
    {
        /// <summary>
        /// Integração do SINISTRO - CASOS JUDICIAIS OPERACIONAL E EXECUÇÃO FISCAL
        /// </summary>
        [StringValue("SCPJUD")]
        SCPJUD = 1,

        /// <summary>
        /// Integração de consórcio do Sisbarc.
        /// </summary>
        [StringValue("Consórcio")]
        CONSÓRCIO = 2,

        // Spelling without the accent that the screens use (009).
        [StringValue("Consórcio")]
        Consorcio = CONSÓRCIO,
    }
}
