/*
 * Billing rule kinds numbered 1 to 8, each with a Portuguese label. Besides Manual and
 * UnidadesInvalidas, they name product, document type, routing origin or destination, and document
 * origin or registration.
 */
namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    public enum RegraFaturamento
    {

        [StringValue("Manual")]
        Manual = 1,

        [StringValue("Unidades Inválidas")]
        UnidadesInvalidas = 2,

        [StringValue("Produto")]
        Produto = 3,

        [StringValue("Tipo de Documento")]
        TipoDocumento = 4,

        /// <summary>
        /// TramiteOrigem and TramiteDestino, like DocumentoOrigem and DocumentoCadastro below, are
        /// separate values for the two sides of one subject.
        /// </summary>
        [StringValue("Origem do Trâmite")]
        TramiteOrigem = 5,

        [StringValue("Destino do Trâmite")]
        TramiteDestino = 6,

        [StringValue("Origem do Documento")]
        DocumentoOrigem = 7,

        [StringValue("Cadastro do Documento")]
        DocumentoCadastro = 8
    }
}
