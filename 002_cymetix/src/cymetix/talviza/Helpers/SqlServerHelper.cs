using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// Finds SQL Server instances in the background, once for all nodes. .NET's SqlClient has no
    /// network enumerator, so the search lists the instances installed on this computer, as
    /// registered by SQL Server setup; other servers are typed in by name.
    /// </summary>
    public static class SqlServerHelper
    {
        const string SEARCHING = "Please wait, searching for servers...";
        const string INSTANCE_NAMES_KEY = @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL";
        const string DEFAULT_INSTANCE = "MSSQLSERVER";

        private static Task<List<string>> search;

        /// <summary>
        /// True once a search has finished, so a new one can be asked for.
        /// </summary>
        public static bool Initialized
        {
            get { return search != null && search.IsCompleted; }
        }

        /// <summary>
        /// Starts the search on the first call, and again when refresh is set and the last one
        /// has finished. target gets the found names, or the waiting text while the search runs;
        /// it is rewritten only when its items differ, so repeated calls keep the selection.
        /// </summary>
        public static void FindInstances(ObservableCollection<string> target, bool refresh)
        {
            if (search == null || (refresh && search.IsCompleted))
                search = Task.Run(findLocalInstances);

            List<string> names;
            if (!search.IsCompleted)
                names = new List<string> { SEARCHING };
            else if (search.IsFaulted)
                names = new List<string>();
            else
                names = search.Result;

            if (!target.SequenceEqual(names))
            {
                target.Clear();
                foreach (string name in names)
                    target.Add(name);
            }
        }

        static List<string> findLocalInstances()
        {
            List<string> names = new List<string>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(INSTANCE_NAMES_KEY))
            {
                if (key != null)
                {
                    foreach (string instance in key.GetValueNames())
                    {
                        names.Add(instance == DEFAULT_INSTANCE ? Environment.MachineName : Environment.MachineName + "\\" + instance);
                    }
                }
            }

            return names;
        }
    }
}
