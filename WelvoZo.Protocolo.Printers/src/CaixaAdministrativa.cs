/*
 * Caixa variant that fixes the type to TipoCaixa.CA and the printed description to "Caixa
 * Administrativa".
 */
using WelvoZo.Printers.Zebra;
using WelvoZo.Protocolo.Printers.Enums;

namespace WelvoZo.Protocolo.Printers
{
    public class CaixaAdministrativa : Caixa
    {
        public CaixaAdministrativa(ZPLPrinter zplPrinter)
            : base(TipoCaixa.CA, zplPrinter)
        {
            this.TipoCaixaDescricao = "Caixa Administrativa";
        }
    }
}
