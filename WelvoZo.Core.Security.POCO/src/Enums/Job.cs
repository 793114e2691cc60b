/*
 * Lists the job kinds as numbered enum members, each tagged with a StringValue attribute that
 * holds its display text.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Core.Security.POCO.Enums
{
    public enum Job
    {
        /// <summary>
        /// Numbering starts at 1, so default(Job), which is 0, matches no member.
        /// </summary>
        [StringValue("Importar SISPF")]
        IMPORTARSISPF = 1,
        [StringValue("Importar movimentação JAD")]
        IMPORTARMOVJAD = 2,
        [StringValue("Gerar arquivo SUPERXCAP")]
        GERARARQSUPERXCAP = 3,
        [StringValue("Importar sinistro lotérico")]
        IMPORTARSINISLOTER = 4,
        [StringValue("Processar proposta retorno")]
        PROCESSPROPOSTARETORNO = 5,
        [StringValue("Importar SISPF - QUALEFEN")]
        IMPORTARSISPFCREDI = 6,
        [StringValue("Importar malotes - Cor")]
        IMPORTARMALOTESCOR = 7
    }
}
