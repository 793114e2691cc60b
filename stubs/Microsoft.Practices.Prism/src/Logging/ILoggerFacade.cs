// Stand-in for Prism 4's logging contract (Microsoft.Practices.Prism.Logging): ILoggerFacade with
// its Category and Priority, which the application's logger adapter implements.
namespace Microsoft.Practices.Prism.Logging
{
    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }
}
