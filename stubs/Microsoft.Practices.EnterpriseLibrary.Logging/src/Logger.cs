// Stand-in for Enterprise Library 5's Logger (Microsoft.Practices.EnterpriseLibrary.Logging):
// Write hands each entry, stamped with time, category and priority, to the trace listeners that
// the application's configuration (<system.diagnostics>) sets, for example a file.
using System;
using System.Diagnostics;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        public static void Write(string message, string category, int priority)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [priority {1}] {2}",
                DateTime.Now, priority, message), category);
            Trace.Flush();
        }
    }
}
