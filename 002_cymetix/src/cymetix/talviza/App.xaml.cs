using System;
using System.Threading;
using System.Windows;
using cymetix.Data.Common;
using cymetix.talviza.Localization;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ViewModel;
using cymetix.talviza.ViewModel.ApplicationSettings;
using IO.Swagger.Client;
using Telerik.Windows.Controls;

namespace cymetix.talviza
{
    /// <summary>
    /// The start of the GUI: talviza.exe [port], where port is the local service's (8081 when none
    /// is given, as for the worker). StartupUri opens MainWindow once OnStartup has run.
    /// </summary>
    public partial class App : Application
    {
        private const string DEFAULT_PORT = "8081";

        protected override void OnStartup(StartupEventArgs e)
        {
            // Before anything touches ServiceDispatcher.DefaultApi, which keeps the port of its
            // first use.
            ServiceDispatcher.SetPort(e.Args.Length > 0 ? e.Args[0] : DEFAULT_PORT);
            // Created on this, the UI thread, so its polling timer ticks here.
            _ = ServiceDispatcher.Instance;

            DispatcherUnhandledException += (sender, args) =>
            {
                sendError(args.Exception);
                args.Handled = true;
            };
            AppDomain.CurrentDomain.UnhandledException += (sender, args) => sendError((Exception)args.ExceptionObject);

            LocalizationManager.Manager = new CustomLocalizationManager();
            // No language is saved: the program starts in English.
            Translations.Language = Translations.Languages.English;
            ThemesViewModel.SelectedTheme = new ApplicationSettingsViewModel().ThemeName ?? Translations.LightDefault;

            base.OnStartup(e);
        }

        /// <summary>
        /// Posts the error to the service on a separate thread.
        /// </summary>
        static void sendError(Exception ex)
        {
            string description = ExceptionText.GetErrAsText(ex);
            if (ex is ApiException)
            {
                description = "code: " + ((ex as ApiException).ErrorCode).ToString() + "\r\n" + description;
            }
            var threadWithState = new ThreadWithState(description);
            var thread = new Thread(new ThreadStart(threadWithState.ThreadProc));
            thread.Start();
        }
    }
}
