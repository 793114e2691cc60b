using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.EventsArgs;

namespace WelvoZo.Corporativo.Controls.Event
{
}
