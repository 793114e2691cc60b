/*
 * Exposes the name of the region that a view is placed into.
 */
namespace WelvoZo.Corporativo.Infrastructure
{
    public interface IViewRegionRegistration
    {
        string RegionName { get; }
    }
}
