/*
 * Enumerations used by Documento: ETipoConsorcio picks the kind of consortium and ETipoDocumento
 * the kind of file sent. Each member carries a Portuguese text through the StringValue attribute.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Alnonia
{
    public enum ETipoConsorcio
    {
        [StringValueAttribute("Automóvel")]
        Automovel = 1,

        [StringValueAttribute("Imobiliário")]
        Imobiliario = 2
    }

    public enum ETipoDocumento
    {
        /// <summary>
        /// The two contract kinds use values 1 and 2, the same numbers as Automovel and Imobiliario
        /// in ETipoConsorcio, though nothing here converts one enum to the other. Members 3 to 8
        /// are supporting documents.
        /// </summary>
        [StringValue("Contrato (Automóvel) de Adesão assinado - 2ª via da Proposta de Adesão emitida pelo Sistema ")]
        ContratoAutomóvel = 1,

        [StringValue("Contrato (Imobiliário) de Adesão assinado - 2ª via da Proposta de Adesão emitida pelo Sistema ")]
        ContratoImobiliário = 2,

        [StringValue("CPF")]
        Cpf = 3,

        [StringValue("RG")]
        Rg = 4,

        [StringValue("Comprovante de Endereço - Cópia do Comprovante de endereço(conta de água, luz ou telefone fixo)")]
        ComprovanteEndereço = 5,

        [StringValue("Comprovante de Renda - Cópia(s) do(s) Comprovante(s) de Renda")]
        ComprovanteRenda = 6,

        [StringValue("Comprovante de Faturamento - Comprovante de faturamento da empresa")]
        ComprovanteFaturamento = 7,

        [StringValue("Contrato Social - Cópia do Contrato Social")]
        ContratoSocial = 8
    }
}
