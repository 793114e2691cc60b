/*
 * Declares an empty internal class named ObservableCollection with no members.
 */
namespace WelvoZo.Corporativo.Controls
{
    class ObservableCollection
    {
    }
}
