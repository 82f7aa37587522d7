using System;
using System.IO;
using Newtonsoft.Json;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.ApplicationSettings
{
    /// <summary>
    /// The user's settings, kept as JSON in the user's application data folder. Each instance
    /// reads the file when it is created, and each setter writes it at once.
    /// </summary>
    public class ApplicationSettingsViewModel : ViewModelBase
    {
        private static readonly string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "cymetix", "settings.json");

        private Settings settings;

        public ApplicationSettingsViewModel()
        {
            settings = File.Exists(settingsFile) ? JsonConvert.DeserializeObject<Settings>(File.ReadAllText(settingsFile)) : new Settings();
        }

        /// <summary>
        /// The folder of the project files.
        /// </summary>
        public string ProjectsPath
        {
            get => settings.ProjectsPath;
            set
            {
                if (settings.ProjectsPath == value)
                    return;
                settings.ProjectsPath = value;
                save("ProjectsPath");
            }
        }

        /// <summary>
        /// The data folder of the libpostal address parser.
        /// </summary>
        public string LibpostalPath
        {
            get => settings.LibpostalPath;
            set
            {
                if (settings.LibpostalPath == value)
                    return;
                settings.LibpostalPath = value;
                save("LibpostalPath");
            }
        }

        public string ThemeName
        {
            get => settings.ThemeName;
            set
            {
                if (settings.ThemeName == value)
                    return;
                settings.ThemeName = value;
                save("ThemeName");
            }
        }

        /// <summary>
        /// True when the projects folder exists, that is, once it has been set up.
        /// </summary>
        public bool PathExists()
        {
            return Directory.Exists(ProjectsPath);
        }

        void save(string propertyName)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            File.WriteAllText(settingsFile, JsonConvert.SerializeObject(settings, Formatting.Indented));
            RaisePropertyChanged(propertyName);
        }

        private class Settings
        {
            public string ProjectsPath { get; set; }
            public string LibpostalPath { get; set; }
            public string ThemeName { get; set; }
        }
    }
}
