/*
 * Event signature pairing the sender with an EmpresaEventArgs payload.
 */
namespace WelvoZo.Corporativo.Controls.Events
{
    public delegate void SelecionarEmpresaHandler(object sender, EmpresaEventArgs args);
}
