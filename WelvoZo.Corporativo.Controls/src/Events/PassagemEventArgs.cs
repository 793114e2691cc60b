using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.Events
{
}
