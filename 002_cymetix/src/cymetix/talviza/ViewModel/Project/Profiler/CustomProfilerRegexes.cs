/*
 * Keeps the user's custom column-type regexes for the profiler in an observable collection. The
 * constructor fills it from the settings service, and Save sends it back. Both paths also turn
 * each entry into a ColumnType from its TypeName and Regex and pass these to
 * ColumnType.AddCustomRegexes. Any exception is logged under "general" instead of being thrown.
 */
using IO.Swagger.Model;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ViewModel.ApplicationSettings;
using Newtonsoft.Json.Linq;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace cymetix.talviza.ViewModel.Project.Profiler
{
  // Optional Columns Types
  [AddINotifyPropertyChangedInterface]
  public class CustomProfilerRegexes : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    ObservableCollection<CustomRegexSettings> _customRegexes = new ObservableCollection<CustomRegexSettings>();
    /// <summary>
    /// Setting the same instance is ignored. A new instance becomes the collection that Save reads.
    /// </summary>
    public ObservableCollection<CustomRegexSettings> CustomRegexes { get => _customRegexes; set { if (Equals(CustomRegexes, value)) return; _customRegexes = value; } }

    public CustomProfilerRegexes()
    {
      load();
    }

    public void Save()
    {
      try
      {
        CustomRegexSettingsList customRegexesList = new CustomRegexSettingsList();
        List<ColumnType> colTypes = new List<ColumnType>();
        foreach (CustomRegexSettings cr in CustomRegexes)
        {
          customRegexesList.Add(cr);
          colTypes.Add(new ColumnType(cr.TypeName, cr.Regex));
        }
        ApplicationSettingsViewModel appVm = new ApplicationSettingsViewModel();
        // The server save runs before ColumnType.AddCustomRegexes, so if it throws, that
        // registration is skipped.
        ServiceDispatcher.DefaultApi.SettingsRegexesSavePost(customRegexesList);
        ColumnType.AddCustomRegexes(colTypes);

      }
      catch (Exception ex)
      {
        ErrorsLog.AddError("general", ex);
      }
    }

    void load()
    {
      try
      {
        // The collection is cleared before the service call, so a failed load leaves it empty
        // rather than stale.
        this.CustomRegexes.Clear();
        ApplicationSettingsViewModel appVm = new ApplicationSettingsViewModel();
        CustomRegexSettingsList customRegexesList = ServiceDispatcher.DefaultApi.SettingsRegexesLoadGet();

        List<ColumnType> colTypes = new List<ColumnType>();
        // Each loaded entry goes both into the bound collection and into the list of column types.
        foreach (CustomRegexSettings cr in customRegexesList)
        {
          this.CustomRegexes.Add(cr);
          colTypes.Add(new ColumnType(cr.TypeName, cr.Regex));
        }
        ColumnType.AddCustomRegexes(colTypes);
      }
      catch (Exception ex)
      {
        ErrorsLog.AddError("general", ex);
      }
    }
  }
}
