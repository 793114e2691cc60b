// Stand-in for WPFLocalizeExtension's LocalizeDictionary (not served by any package feed): the
// chosen culture, and the lookup of a key in a resource dictionary of a named assembly. Only the
// members this project uses, written from those uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace WPFLocalizeExtension.Engine
{
    public sealed class LocalizeDictionary
    {
        private static readonly LocalizeDictionary instance = new LocalizeDictionary();

        private readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();
        private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        private LocalizeDictionary()
        {
        }

        public static LocalizeDictionary Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The language of the user interface. Setting it makes it the current thread's culture,
        /// which the lookups and the views' formatting read.
        /// </summary>
        public CultureInfo Culture
        {
            get { return culture; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                culture = value;
                Thread.CurrentThread.CurrentCulture = value;
                Thread.CurrentThread.CurrentUICulture = value;
            }
        }

        /// <summary>
        /// Looks key up in the resources named dictionary (e.g. "Language", found as
        /// "&lt;anything&gt;.Language.resources") of the assembly whose name or full name is
        /// assembly, for culture. Null when the assembly, dictionary or key is missing.
        /// </summary>
        public object GetLocalizedObject(string assembly, string dictionary, string key, CultureInfo culture)
        {
            ResourceManager manager = GetManager(assembly, dictionary);
            if (manager == null || key == null)
                return null;

            try
            {
                return manager.GetObject(key, culture ?? this.culture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        private ResourceManager GetManager(string assembly, string dictionary)
        {
            string cacheKey = assembly + "|" + dictionary;
            ResourceManager manager;
            lock (managers)
            {
                if (managers.TryGetValue(cacheKey, out manager))
                    return manager;
            }

            Assembly found = FindAssembly(assembly);
            if (found != null)
            {
                string suffix = "." + dictionary + ".resources";
                foreach (string resource in found.GetManifestResourceNames())
                {
                    if (resource == dictionary + ".resources" || resource.EndsWith(suffix, StringComparison.Ordinal))
                    {
                        manager = new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), found);
                        break;
                    }
                }
            }

            lock (managers)
            {
                managers[cacheKey] = manager;
            }
            return manager;
        }

        private static Assembly FindAssembly(string assembly)
        {
            if (string.IsNullOrEmpty(assembly))
                return null;

            string name = assembly;
            try
            {
                name = new AssemblyName(assembly).Name;
            }
            catch (Exception)
            {
            }

            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (loaded.FullName == assembly || loaded.GetName().Name == name)
                    return loaded;
            }

            try
            {
                return Assembly.Load(assembly);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
