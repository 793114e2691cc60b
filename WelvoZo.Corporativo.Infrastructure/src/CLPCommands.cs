/*
 * Holder of the application's shared commands; none is shared yet. The Bootstrapper uses this
 * type to add the Infrastructure assembly to the MEF catalog (typeof(CLPCommands).Assembly).
 */
namespace WelvoZo.Corporativo.Infrastructure
{
    public static class CLPCommands
    {
    }
}
