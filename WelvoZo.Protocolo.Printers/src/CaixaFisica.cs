/*
 * Caixa variant that fixes the type to TipoCaixa.CX and the printed description to "Caixa".
 */
using WelvoZo.Printers.Zebra;
using WelvoZo.Protocolo.Printers.Enums;

namespace WelvoZo.Protocolo.Printers
{
    public class CaixaFisica : Caixa
    {
        public CaixaFisica(ZPLPrinter zplPrinter)
            : base(TipoCaixa.CX, zplPrinter)
        {
            this.TipoCaixaDescricao = "Caixa";
        }
    }
}
