namespace WelvoZo.Corporativo.Controls.Event
{
}
