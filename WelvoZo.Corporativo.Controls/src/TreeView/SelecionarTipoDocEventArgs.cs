/*
 * Handler signature pairing the sender with an RlProdutoTipoDocEventArgs payload.
 */
using WelvoZo.Corporativo.Controls.Events;



namespace WelvoZo.Corporativo.Controls.TreeView
{
    public delegate void SelecionarTipoDocHandler(object sender, RlProdutoTipoDocEventArgs args);
}
