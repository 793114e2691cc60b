/*
 * Operation recorded with a document's history entry (TP_OPERACAO).
 */
namespace WelvoZo.Corporativo.Infrastructure.Constant
{
    public enum OperacaoDocumento : byte
    {
        Cadastro = 1
    }
}
