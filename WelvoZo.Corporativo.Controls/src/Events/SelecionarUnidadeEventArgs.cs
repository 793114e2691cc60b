/*
 * Event signature pairing the sender with a UnidadeEventArgs payload.
 */
namespace WelvoZo.Corporativo.Controls.Events
{
    public delegate void SelecionarUnidadeHandler(object sender, UnidadeEventArgs args);
    
}
