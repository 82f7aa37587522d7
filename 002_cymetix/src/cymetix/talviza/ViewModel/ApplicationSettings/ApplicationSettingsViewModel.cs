using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.ApplicationSettings
{
    /// <summary>
    /// The user's settings, kept as JSON in the user's application data folder. Each instance
    /// reads the file when it is created, and each change (raised by PropertyChanged.Fody) writes
    /// that one setting over what the file holds at once, so other instances' changes are kept.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ApplicationSettingsViewModel : ViewModelBase
    {
        private static readonly string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "cymetix", "settings.json");

        private readonly bool loaded;

        public ApplicationSettingsViewModel()
        {
            if (File.Exists(settingsFile))
                JsonConvert.PopulateObject(File.ReadAllText(settingsFile), this);
            loaded = true;
        }

        /// <summary>
        /// The folder of the project files.
        /// </summary>
        [JsonProperty]
        public string ProjectsPath { get; set; }

        /// <summary>
        /// The data folder of the libpostal address parser.
        /// </summary>
        [JsonProperty]
        public string LibpostalPath { get; set; }

        [JsonProperty]
        public string ThemeName { get; set; }

        /// <summary>
        /// True when the projects folder exists, that is, once it has been set up.
        /// </summary>
        public bool PathExists()
        {
            return Directory.Exists(ProjectsPath);
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (!loaded)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            JObject settings = File.Exists(settingsFile) ? JObject.Parse(File.ReadAllText(settingsFile)) : new JObject();
            settings[propertyName] = JObject.FromObject(this)[propertyName];
            File.WriteAllText(settingsFile, settings.ToString(Formatting.Indented));
        }
    }
}
