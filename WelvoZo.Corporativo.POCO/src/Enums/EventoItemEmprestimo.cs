/*
 * Events recorded for a loaned item, numbered 1 to 17 without gaps, each carrying a Portuguese
 * label through StringValue.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum EventoItemEmprestimo
    {
        [StringValue("Pendente")]
        PENDENTE = 1,
        [StringValue("Recuperação do Item")]
        RECUPERACAO_ITEM = 2,
        [StringValue("Deposito do Item no Escaninho")]
        DEPOSITO_ESCANINHO = 3,
        [StringValue("Preparação do Malote e Expedição")]
        PREPARACAO_MALOTE_EXPEDICAO = 4,
        /// <summary>
        /// FINALIZADO (5) and FINALIZADO_INCONSISTENCIA (13) are separate values, so a test against
        /// FINALIZADO alone does not match 13.
        /// </summary>
        [StringValue("Finalizado")]
        FINALIZADO = 5,
        [StringValue("Não Encontrado")]
        NAO_ENCONTRADO = 6,
        /// <summary>
        /// LOCALIZADO (7) and LOCALIZADO_NA_ENTRADA (14) are likewise distinct values with distinct
        /// labels.
        /// </summary>
        [StringValue("Localizado")]
        LOCALIZADO = 7,
        [StringValue("Devolvido")]
        DEVOLVIDO = 8,
        [StringValue("Em devolução")]
        EM_DEVOLUCAO = 9,
        [StringValue("Armazenado")]
        ARMAZENADO = 10,
        [StringValue("Validação Legado")]
        VALIDACAO_LEGADO = 11,
        [StringValue("Reenviado para Busca")]
        REENVIADO_BUSCA = 12,
        [StringValue("Finalizado Com Inconsitência")]
        FINALIZADO_INCONSISTENCIA = 13,
        [StringValue("Evento Localizado pela Entrada")]
        LOCALIZADO_NA_ENTRADA = 14,
        [StringValue("Cancelado")]
        CANCELADO = 15,
        [StringValue("SISDOC desabilitado")]
        SISDOC_DESABILITADO = 16,
        [StringValue("Em Trânsito")]
        EM_TRANSITO = 17
    }
}
