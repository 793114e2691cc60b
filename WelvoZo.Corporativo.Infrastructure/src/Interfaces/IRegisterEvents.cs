/*
 * Implemented by view models that register events once their Guid is set.
 */
namespace WelvoZo.Corporativo.Infrastructure.Interfaces
{
    public interface IRegisterEvents
    {
        void RegisterEvents();
    }
}
