/*
 * Implements Prism's logging interface by passing each message to the Enterprise Library Logger.
 */
namespace WelvoZo.Corporativo.WPF
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Practices.Prism.Logging;

    public class EnterpriseLibraryLoggerAdapter : ILoggerFacade
    {
        #region ILoggerFacade Members

        public void Log(string message, Category category, Priority priority)
        {
            // The category name becomes the category string, and the priority goes as its integer
            // value.
            Logger.Write(message, category.ToString(), (int)priority);
        }

        #endregion
    }

}
