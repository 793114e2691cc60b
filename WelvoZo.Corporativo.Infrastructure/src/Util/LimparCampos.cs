/*
 * Strips the mask characters of CEP, CPF, CNPJ, phone and document numbers; the rule is the POCO
 * part's UtilPoco.Limpar. Callable as LimparCampos.Limpar(s) or s.Limpar().
 */
using WelvoZo.Corporativo.POCO.Util;

namespace WelvoZo.Corporativo.Infrastructure.Util
{
    public static class LimparCampos
    {
        public static string Limpar(this string valor)
        {
            return UtilPoco.Limpar(valor);
        }
    }
}
