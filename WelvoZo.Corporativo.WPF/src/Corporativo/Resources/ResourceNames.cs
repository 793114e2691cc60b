/*
 * Names the storyboards used for entry and exit transitions, as constants.
 */
namespace WelvoZo.Corporativo.Resources
{
    internal static class ResourceNames
    {
        public const string EntryStoryboardName = "InTransition";
        public const string ExitStoryboardName = "OutTransition";
    }
}
