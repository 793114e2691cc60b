/*
 * A row of the loan service screen of the Santa Maria warehouse: where the requested item lies,
 * by its box and its pallet numbers.
 */
namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class EmprestimoAtendimentoVO
    {
        public string CaixaFormatada { get; set; }
        public string PalletFormatado { get; set; }
    }
}
