/*
 * Four product types, each with a Portuguese label through StringValue.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum ProdutoTipo
    {
        /// <summary>
        /// The label of DOCUMENTOS_SEGUROS is just "Documentos", so it differs from the member
        /// name.
        /// </summary>
        [StringValue("Documentos")]
        DOCUMENTOS_SEGUROS = 1,

        [StringValue("Administrativos")]
        ADMINISTRATIVOS = 2,

        [StringValue("Jurídicos")]
        JURIDICOS = 3,

        [StringValue("Itens")]
        ITENS = 4
    }
}
