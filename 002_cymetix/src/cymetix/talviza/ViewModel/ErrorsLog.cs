using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows;
using IO.Swagger.Client;

namespace cymetix.talviza.ViewModel
{
    /// <summary>
    /// The errors and warnings of all projects, oldest first, as the error list shows them.
    /// Entries are added on the UI thread, whichever thread reports them.
    /// </summary>
    public static class ErrorsLog
    {
        public static ObservableCollection<ElementInfo> Entries { get; } = new ObservableCollection<ElementInfo>();

        public static void AddError(string project, Exception e)
        {
            add(ElementKind.Error, project, e.Message);
        }

        public static void AddError(string project, string message)
        {
            add(ElementKind.Error, project, message);
        }

        public static void AddWarning(string project, string message)
        {
            add(ElementKind.Warning, project, message);
        }

        /// <summary>
        /// For an ApiException the service's answer is shown, or the message when there is none
        /// (the service could not be reached).
        /// </summary>
        public static void AddSwaggerError(string project, Exception e)
        {
            string errorContent = (e as ApiException)?.ErrorContent;
            add(ElementKind.Error, project, string.IsNullOrEmpty(errorContent) ? e.Message : errorContent);
        }

        /// <summary>
        /// The text without the web addresses it contains, before it is shown to the user.
        /// </summary>
        public static string RemoveHomeSiteData(string text)
        {
            return text == null ? null : Regex.Replace(text, @"https?://\S+", string.Empty);
        }

        static void add(ElementKind kind, string project, string description)
        {
            ElementInfo info = new ElementInfo { ElementKind = kind, Project = project, Description = description };
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                Entries.Add(info);
            else
                dispatcher.BeginInvoke(new Action(() => Entries.Add(info)));
        }
    }
}
