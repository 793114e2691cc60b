/*
 * Supplies a read-only header value whose type the implementer chooses.
 */
namespace WelvoZo.Corporativo.Infrastructure.Interfaces
{
    public interface IHeaderInfoProvider<T>
    {
        T HeaderInfo { get; }
    }
}
