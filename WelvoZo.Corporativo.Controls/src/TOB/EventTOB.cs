namespace WelvoZo.Corporativo.Controls.TOB
{
}
