/*
 * Internal values with NADA at zero, so default-initialized fields hold NADA.
 */
namespace WelvoZo.Corporativo.Controls.TreeView
{
    internal enum InserirAonde
    {
        NADA = 0,
        BAIXO = 1,
        CIMA = 2,
        DENTRO = 3
    }
}
