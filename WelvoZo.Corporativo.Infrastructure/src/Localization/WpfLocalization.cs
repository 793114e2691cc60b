/*
 * Returns the text stored under a control name in the calling assembly's "Language" resources, for
 * the current thread's culture.
 */
using WPFLocalizeExtension.Engine;
using System.Windows.Markup;
using System.Reflection;
using System.Threading;

namespace WelvoZo.Corporativo.Infrastructure.Localization
{
    public static class WpfLocalization
    {
        public static string GetControlNameWithCulture(string controlName)
        {
            // This resolves to the caller's assembly, so keys are looked up there rather than
            // here.
            string assemblyName = Assembly.GetCallingAssembly().FullName;
            object obj = LocalizeDictionary.Instance.GetLocalizedObject(assemblyName, "Language", controlName, Thread.CurrentThread.CurrentCulture);

            // A missing entry yields an empty string.
            if (obj == null)
                return string.Empty;


            return obj.ToString();
        }
    }
}
