using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using NGSolutionGlobals;

namespace NGApplicationManager
{
    /// <summary>
    /// The program's single manager of application-wide state: the recent file list and the beta flag.
    /// </summary>
    public class ApplicationManager
    {
        private static readonly ApplicationManager manager = new ApplicationManager();

        private ApplicationManager()
        {
        }

        public static ApplicationManager GetManager()
        {
            return manager;
        }

        /// <summary>
        /// Reads RecentFiles.xml in the program's folder at each call, most recent first; the list
        /// is empty when there is no such file.
        /// </summary>
        public Dictionary<Int32, FileItem> GetRecentFileList()
        {
            Dictionary<Int32, FileItem> recentFiles = new Dictionary<Int32, FileItem>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RecentFiles.xml");
            if (!File.Exists(path))
                return recentFiles;

            foreach (XElement file in XDocument.Load(path).Root.Elements("File"))
            {
                recentFiles.Add(recentFiles.Count, new FileItem(
                    (GlobalEnumerations.FileTypes)Enum.Parse(typeof(GlobalEnumerations.FileTypes), (string)file.Attribute("Type")),
                    (string)file.Attribute("Name"),
                    (string)file.Attribute("Model"),
                    (string)file.Attribute("Version"),
                    (string)file.Attribute("Path"),
                    DateTime.Parse((string)file.Attribute("Date"), CultureInfo.InvariantCulture)));
            }
            return recentFiles;
        }

        /// <summary>
        /// True when the running program's informational version names a beta.
        /// </summary>
        public bool IsBeta()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry == null)
                return false;
            AssemblyInformationalVersionAttribute version = entry.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            return version != null && version.InformationalVersion.IndexOf("beta", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
