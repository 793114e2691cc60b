/*
 * Event signature pairing the sender with a CLDataPageEventArgs payload.
 */
namespace WelvoZo.Corporativo.Controls.Events
{
    public delegate void CLDataPageEventHandler(object sender, CLDataPageEventArgs args);
}
