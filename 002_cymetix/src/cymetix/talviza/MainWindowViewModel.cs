/*
 * Holds the main window's docking panes and the commands that fill them, open project documents
 * and close them. Load adds the fixed tool panes and registers onProjectSelectedForOpening with
 * SolutionExplorerControl, so a project chosen there becomes a document pane. The new-document
 * command prompts for a name, and onClosed adds the pane. closeTab asks the service for the
 * project's jobs, asks the user to confirm, then closes the project on the service, removes it
 * from ServiceDispatcher and reloads the solution explorer's project list. Document panes are the
 * ones with IsDocument set, which is what OpenProjectsCount counts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using cymetix.talviza.View;
using cymetix.talviza.View.Licensing;
using cymetix.talviza.ViewModel;
using IO.Swagger.Model;
using System.Collections.ObjectModel;
using cymetix.talviza.Localization;
using IO.Swagger.Api;
using System.Windows.Controls;
using IO.Swagger.Client;
using Telerik.Windows.Controls.GridView;
using cymetix.talviza.ViewModel.ApplicationSettings;
using Telerik.Windows.Diagrams.Core;
using IO.Swagger.Model.DTO;
using cymetix.talviza.ServiceClient;

namespace cymetix.talviza
{
    public class MainWindowViewModel : ViewModelBase
    {
        private const string dockingLayoutFileName = "Layout.xml";
        private const string newDocumentsFileName = "NewDocuments.xml";
        private DelegateCommand newDocumentCommand;
        private DelegateCommand saveCommand;
        private DelegateCommand loadCommand;
        private DelegateCommand closeTabCommand;
        private const string DELME_PANEL_NAME = "bvcvdjhgjsdghfjsdjfgjfg";
        MainWindow guiOwner;
        /// <summary>
        /// Panes is created here, so Load, onClosed and onProjectSelectedForOpening can add to it
        /// without a null check.
        /// </summary>
        public MainWindowViewModel()
        {
   
            Panes = new ObservableCollection<PaneViewModel>();
            Panes.CollectionChanged += Panes_CollectionChanged;

        }


        /// <summary>
        /// Window used as Owner of each dialog this class shows. A new value raises change notices
        /// for three command properties as well as for itself, and assigning an equal value is
        /// ignored.
        /// </summary>
        public MainWindow GuiOwner
        {
            get
            {
                return guiOwner;
            }
            set
            {
                if (object.Equals(this.guiOwner, value))
                    return;

                this.guiOwner = value;
                this.RaisePropertyChanged("NewDocumentCommand");
                this.RaisePropertyChanged("LoadCommand");
                this.RaisePropertyChanged("CloseTabCommand");
                this.RaisePropertyChanged("GuiOwner");
            }

        }

        private void Panes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {


        }

        ObservableCollection<PaneViewModel> panes;
        /// <summary>
        /// Replacing the collection raises the same notices as GuiOwner, and an equal value is
        /// skipped. A replacement collection does not get the CollectionChanged handler that the
        /// constructor attaches.
        /// </summary>
        public ObservableCollection<PaneViewModel> Panes
        {
            get
            {
                return this.panes;
            }
            set
            {
                if (object.Equals(this.Panes, value))
                    return;

                this.panes = value;
                this.RaisePropertyChanged("NewDocumentCommand");
                this.RaisePropertyChanged("LoadCommand");
                this.RaisePropertyChanged("CloseTabCommand");
                this.RaisePropertyChanged("Panes");
            }

        }


        public string ProductNameAndVersion
        {
            get
            {
                return this.ProductName + " " + this.ProductFullVersion;

            }
        }

        public string ProductName
        {
            get
            {
                return "CUBOiQ";
            }
        }

        public string ProductFullVersion
        {
            get
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                AssemblyName name = assemb.GetName();
                Version version = name.Version;
                return version.Major.ToString() + "." + version.Minor.ToString() + "." + version.Build.ToString() + "." + version.Revision.ToString();
            }
        }



        /// <summary>
        /// Each command is created on first read and reused afterwards, so every binding gets the
        /// same instance.
        /// </summary>
        public ICommand NewDocumentCommand
        {
            get
            {
                if (this.newDocumentCommand == null)
                {
                    this.newDocumentCommand = new DelegateCommand(this.createNewDocument);
                }
                return this.newDocumentCommand;
            }
        }
        public ICommand SaveCommand
        {
            get
            {
                if (this.saveCommand == null)
                {
                    this.saveCommand = new DelegateCommand(this.Save);
                }
                return this.saveCommand;
            }
        }

        public ICommand LoadCommand
        {
            get
            {

                if (this.loadCommand == null)
                {
                    this.loadCommand = new DelegateCommand(this.Load);
                }
                return this.loadCommand;
            }
        }
        
        public ICommand CloseTabCommand
        {
            get
            {

                if (this.closeTabCommand == null)
                {
                    this.closeTabCommand = new DelegateCommand(this.closeTab);
                }
                return this.closeTabCommand;
            }
        }
        /// <summary>
        /// Set by onClosedTab when the close confirmation is answered yes, and closeTab resets it
        /// before each confirmation.
        /// </summary>
        bool removalConfirmed = false;
        void onClosedTab(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult == true)
            {
                this.removalConfirmed = true;
            }
        }
        /// <summary>
        /// Closes the active project. Only the first active document pane is used, and nothing
        /// happens when no document pane is active.
        /// </summary>
        private void closeTab(object param)
        {
            // Takes the first pane in list order that is both active and a document, so an active
            // tool pane is never chosen.
            PaneViewModel pvm = null;
            foreach (PaneViewModel pane in this.Panes)
            {
                if (pane.IsActive == true && pane.IsDocument)
                {
                    pvm = pane;
                    break;
                }
            }
            if(pvm != null)
            {
                // The pane header is the project name used for every service call below.
                string projectName = pvm.Header;
                // Projects with any listed job cannot be closed. If the service cannot list them,
                // the error is shown and the project stays open.
                List<JobStatus> jobs;
                try
                {
                    jobs = ServiceDispatcher.DefaultApi.JobsGet(projectName).Jobs;
                }
                catch (ApiException ex)
                {
                    RadWindow.Alert(new DialogParameters { Header = Translations.Alert, Content = ex.Message, Owner = this.GuiOwner });
                    return;
                }

                DialogParameters dp = new DialogParameters();
                dp.Owner = this.GuiOwner;

                if (jobs.Count > 0)
                {
                    dp.Header = Translations.Alert;
                    dp.Content = Translations.ThereAreActive;
                    RadWindow.Alert(dp);
                    return;
                }

                // Reset so that a yes from an earlier close does not carry over into this one.
                removalConfirmed = false;

                dp.Header = Translations.Confirm;
                dp.Content = Translations.AreYouSure;
                dp.Closed += onClosedTab;

                // The flag is read as soon as Confirm returns, so the removal happens only if
                // onClosedTab has already set it by then.
                RadWindow.Confirm(dp);

                try
                {
                    if (removalConfirmed == true)
                    {
                        // The service close comes first, so if it throws ApiException the local
                        // registry, the pane and the project list stay unchanged and the error is
                        // shown instead.
                        ServiceDispatcher.DefaultApi.ProjectsClosePost(projectName);
                        ServiceDispatcher.RemoveProject(projectName);
                        Panes.Remove(pvm);

                        ViewModel.SolutionExplorer.GetProjects();
                    }
                }
                catch (ApiException ex)
                {
                    // dp is reused for the error alert and keeps its owner.
                    dp.Header = Translations.Alert;
                    dp.Content = ex.Message;
                    RadWindow.Alert(dp);
                }
            }
            
        }
        /// <summary>
        /// Adds five tool panes in a fixed order, each with a starting dock side, and the error
        /// list starts hidden. The settings pane is hidden when the settings view model reports
        /// that its path exists. Nothing checks for earlier calls, so calling Load again adds
        /// another set.
        /// </summary>
        public void Load(object param)
        {
            Panes.Add(new PaneViewModel(typeof(ErrorList)) { Header = Translations.ErrorList, InitialPosition = Telerik.Windows.Controls.Docking.DockState.DockedBottom, IsHidden = true });
            Panes.Add(new PaneViewModel(typeof(DiagramToolBox)) { Header = Translations.ToolBox, InitialPosition = Telerik.Windows.Controls.Docking.DockState.DockedLeft });
            Panes.Add(new PaneViewModel(typeof(SolutionExplorerControl)) { Header = Translations.SolutionExplorer, InitialPosition = Telerik.Windows.Controls.Docking.DockState.DockedBottom, IsHidden = false });
            Panes.Add(new PaneViewModel(typeof(LicensingControl)) { Header = Translations.Licensing, InitialPosition = Telerik.Windows.Controls.Docking.DockState.DockedBottom, IsHidden = false });
            // The hook is static, so the instance that last ran Load receives every project opened
            // from the solution explorer.
            SolutionExplorerControl.OnProjectSelectedForOpening = onProjectSelectedForOpening;
            ApplicationSettingsViewModel vm = new ApplicationSettingsViewModel();
            Panes.Add(new PaneViewModel(typeof(ApplicationSettingsControl)) { Header = Translations.ApplicationSettings, InitialPosition = Telerik.Windows.Controls.Docking.DockState.DockedLeft, IsHidden = vm.PathExists() });

        }


        /// <summary>
        /// A project already marked active is refused with an alert. Otherwise it gets a document
        /// pane with no content type, titled with the project name.
        /// </summary>
        void onProjectSelectedForOpening(ProjectInfo projectInfo)
        {
            if (projectInfo.Active)
            {
                DialogParameters dp = new DialogParameters();
                dp.Header = Translations.Alert;
                dp.Content = Translations.Project + " " + projectInfo.Name + " " + Translations.IsAlreadyActive;
                dp.Owner = this.GuiOwner;
                RadWindow.Alert(dp);
                return;
            }
            

            Panes.Add(new PaneViewModel(null) { Header = projectInfo.Name, IsDocument = true});
        }
 
        public void Save(object param)
        {
           

        }
        /// <summary>
        /// Only a call without a parameter shows the name prompt, and any non-null parameter does
        /// nothing. The answer is handled in onClosed.
        /// </summary>
        private void createNewDocument(object param)
        {
            if (param == null)
            {
                RadWindow.Prompt(new DialogParameters()
                {
                    Header = Translations.NewProject,
                    Content = Translations.EnterProjectName,
                    Closed = onClosed,
                    Owner = this.GuiOwner
                }
                );
            }
            
        }
        private void onClosed(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult == true)
            {

                // A null answer becomes empty and surrounding spaces are removed, so "  alpha " is
                // checked and added as "alpha".
                string name = e.PromptResult;
                name = name == null ? "" : name.Trim();


                // The duplicate check comes before the empty check, so an empty name also goes to
                // ProjectExists. A name that already exists gets a warning and no pane.
                if (ViewModel.SolutionExplorer.ProjectExists(name))
                {
                    RadWindow.Alert(new DialogParameters()
                    {
                        Header = Translations.Warning,
                        Content = name + " " + Translations.AlreadyExists + "!",
                        Owner = this.GuiOwner
                    });
                    return;
                }
                // An empty or all-space name adds nothing and shows no message.
                if (!string.IsNullOrEmpty(name))
                {
                    this.Panes.Add(new PaneViewModel(null) { Header = name, IsDocument = true });
                }





            }
        }

        static ObservableCollection<string> themes;


        /// <summary>
        /// The choices are read from Translations once, on first access, and the same list is
        /// returned afterwards.
        /// </summary>
        public static ObservableCollection<string> Themes
        {
            get
            {
                if (themes == null)
                {
                    themes = new ObservableCollection<string>(new string[]
                    {
                        Translations.Dark,
                        Translations.Light
                    });
                }
                return themes;
            }
        }

        /// <summary>
        /// Counts only document panes and leaves out the tool panes from Load, so five tool panes
        /// plus two open projects give 2.
        /// </summary>
        public int OpenProjectsCount()
        {
            int count = 0;
            foreach(PaneViewModel pvm in Panes)
            {
                if (pvm.IsDocument)
                    count += 1;
            }
            return count;
        }
    }
}
