namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Enumerador do tipo de grupo
    /// </summary>
    public enum TipoGrupo
   {
        /// <summary>
        /// Tipo Vazio.
        /// </summary>
        [StringValue("Vazio")]
        VAZIO = 0,

        /// <summary>
        /// Tipo Pacote.
        /// </summary>
        [StringValue("Pacote")]
        PACOTE = 1,

        /// <summary>
        /// Tipo Caixa.
        /// </summary>
        [StringValue("Caixa")]
        CAIXA = 2,

        /// <summary>
        /// Tipo Documento.
        /// </summary>
        [StringValue("Documento")]
        DOCUMENTO = 3,

        /// <summary>
        /// Tipo CD.
        /// </summary>
        [StringValue("CD")]
        CD = 4,

        /// <summary>
        /// Tipo Microfilme.
        /// </summary>
        [StringValue("Microfilme")]
        MICROFILME = 5,

        /// <summary>
        /// Tipo Envelope/Malote.
        /// </summary>
        [StringValue("Envelope")]
        MALOTE = 6,

        /// <summary>
        /// Tipo Lacre.
        /// </summary>
        [StringValue("Lacre")]
        LACRE = 7,

        /// <summary>
        /// Tipo Caixa Administrativa.
        /// Card 8488
        /// </summary>
        [StringValue("Caixa Administrativa")]
        CAIXAADMINISTRATIVA = 8,

        /// <summary>
        /// Tipo Pallet
        /// </summary>
        [StringValue("Pallet")]
        PALLET = 9,

        /// <summary>
        /// Tipo Modulo
        /// </summary>
        [StringValue("Modulo")]
        MODULO = 10,

        /// <summary>
        /// Tipo Estante
        /// </summary>
        [StringValue("Estante")]
        ESTANTE = 11,

        /// <summary>
        /// Tipo Prateleira
        /// </summary>
        [StringValue("Prateleira")]
        PRATELEIRA = 12,

        /// <summary>
        /// Tipo Pasta
        /// </summary>
        [StringValue("Pasta")]
        PASTA = 13,

        /// <summary>
        /// Tipo Armario
        /// </summary>
        [StringValue("Armario")]
        ARMARIO = 14,

        /// <summary>
        /// Tipo Gaveta
        /// </summary>
        [StringValue("Gaveta")]
        GAVETA = 15,

        /// <summary>
        /// Tipo Fileira
        /// </summary>
        [StringValue("Fileira")]
        FILEIRA = 16,

        /// <summary>
        /// Tipo Lacre Bag
        /// </summary>
        [StringValue("Lacre Bag")]
        LACREBAG = 19
    }
}
