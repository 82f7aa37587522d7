using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using cymetix.talviza.ViewModel.ApplicationSettings;
using IO.Swagger.Model.DTO;

namespace cymetix.talviza.ViewModel
{
    /// <summary>
    /// The projects of the solution explorer: the project files in the projects folder of the
    /// application settings. A project is active while this program has it open.
    /// </summary>
    public static class SolutionExplorer
    {
        /// <summary>
        /// The extension ProjectViewModel gives project files.
        /// </summary>
        const string PROJECT_EXTENSION = "darchproj";

        private static readonly HashSet<string> openProjects = new HashSet<string>();

        public static ObservableCollection<ProjectInfo> Projects { get; } = new ObservableCollection<ProjectInfo>();

        /// <summary>
        /// Rereads the projects folder into Projects; a missing folder gives none.
        /// </summary>
        public static void GetProjects()
        {
            Projects.Clear();
            string dir = new ApplicationSettingsViewModel().ProjectsPath;
            if (!Directory.Exists(dir))
                return;

            foreach (string file in Directory.GetFiles(dir, "*." + PROJECT_EXTENSION))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                Projects.Add(new ProjectInfo { Name = name, Active = openProjects.Contains(name) });
            }
        }

        public static bool ProjectExists(string name)
        {
            string dir = new ApplicationSettingsViewModel().ProjectsPath ?? string.Empty;
            return File.Exists(Path.Combine(dir, name + "." + PROJECT_EXTENSION));
        }

        /// <summary>
        /// Marks a project open or closed; ServiceDispatcher calls it as it registers and drops
        /// projects.
        /// </summary>
        public static void SetOpen(string projectName, bool open)
        {
            if (open)
                openProjects.Add(projectName);
            else
                openProjects.Remove(projectName);
        }
    }
}
