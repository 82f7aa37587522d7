/*
 * Abstract diagram node view-model that follows server-side jobs for a node and drives its
 * progress, cancel, hide and lock UI through bound properties. Job status updates come in through
 * UpdateStatus, which shows the progress controls and copies values into JobStatusWrapper. On a
 * finished phase it calls the derived class's OnJobFinished; a status that carries result JSON
 * goes to OnJsonReceived, and the job is then removed on the server. ActiveJobsCount is shared by
 * UpdateStatus and Cancel, and its setter stores negative values as 0. Cancel asks the server to
 * cancel a named job and returns the owner project to its normal state once no counted job is
 * left; Unlock passes the node to the diagram source.
 */
using System;
using Telerik.Windows.Controls;
using IO.Swagger.Model;
using System.Windows;
using cymetix.talviza.ViewModel.Licencing;
using System.Runtime.CompilerServices;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ViewModel.Project.Transformations;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// Node that shows progress of running job
    /// </summary>
    abstract public class ProgressNode : Node, IProgress
    {
        private double settingsPanelHeight = 200;

        /// <summary>
        /// Height of settings panel (containing Cancel and Hide buttons)
        /// </summary>
        public double SettingsPanelHeight
        {
            get { return settingsPanelHeight; }
            set
            {
                if (settingsPanelHeight == value)
                {
                    return;
                }
                settingsPanelHeight = value;
                RaisePropertyChanged("SettingsPanelHeight");
            }
        }

        private double settingsPanelWidth = 200;

        /// <summary>
        /// Width of settings panel (containing Cancel and Hide buttons)
        /// </summary>
        public double SettingsPanelWidth
        {
            get { return settingsPanelWidth; }
            set
            {
                if (settingsPanelWidth == value)
                {
                    return;
                }
                settingsPanelWidth = value;
                RaisePropertyChanged("SettingsPanelWidth");
            }
        }

        /// <summary>
        /// A new GUID for each instance, so each node builds its own server job names. The four
        /// Job...Name properties append it to a fixed prefix, for example copy_table_ followed by
        /// the GUID text.
        /// </summary>
        private string uniqueIdentifier = Guid.NewGuid().ToString();

        /// <summary>
        /// Unique identifier for the job used to define the job names on server to avoid collisions 
        /// </summary>
        public string UniqueIdentifier
        {
            get { return uniqueIdentifier; }
            set
            {
                if (string.Equals(uniqueIdentifier, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Along with its own change, this also notifies the four job-name properties. Each
                // of them is computed from this value and has no setter that could raise its own
                // notification.
                uniqueIdentifier = value;
                RaisePropertyChanged("JobCopyTableName");
                RaisePropertyChanged("JobDetermineDbObjectsName");
                RaisePropertyChanged("JobDetermineFieldsName");
                RaisePropertyChanged("JobCheckFieldsName");
                RaisePropertyChanged("UniqueIdentifier");
            }
        }

        private int activeJobsCount;

        public int ActiveJobsCount
        {
            get { return activeJobsCount; }
            set
            {
                if (activeJobsCount == value)
                {
                    return;
                }
                // Negative values are stored as 0. With the count at 0, a decrement arrives here
                // as -1, takes the else branch, stores 0 and still raises the change notification.
                if (value >= 0)
                {
                    activeJobsCount = value;
                    RaisePropertyChanged("ActiveJobsCount");
                }
                else
                {
                    activeJobsCount = 0;
                    RaisePropertyChanged("ActiveJobsCount");
                }
            }
        }
        ///  <summary>
        ///  Name of pull back job for table type DatasourceNode on server
        /// </summary>
        public string JobCopyTableName
        {
            get
            {
                // Computed on every read, so the name always follows the current UniqueIdentifier.
                return $"copy_table_{UniqueIdentifier}";
            }
        }

        /// <summary>
        /// Name of determine DB objects job on server
        /// </summary>
        public string JobDetermineDbObjectsName
        {
            get
            {
                return $"determine_db_objects_{UniqueIdentifier}";
            }
        }

        /// <summary>
        /// Name of determine fields job
        /// </summary>
        public string JobDetermineFieldsName
        {
            get
            {
                return $"determine_fields_{UniqueIdentifier}";
            }
        }
        /// <summary>
        /// Name of check fields job on server
        /// </summary>
        public string JobCheckFieldsName
        {
            get
            {
                return $"check_fields_{UniqueIdentifier}";
            }
        }

        /// <summary>
        /// Starts as an empty wrapper, so UpdateStatus takes its update branch. UpdateStatus builds
        /// a wrapper from the incoming status only after this property has been set to null.
        /// </summary>
        private JobStatusWrapper jobStatusWrapper = new JobStatusWrapper();

        /// <summary>
        /// <see cref="JobStatusWrapper"/>
        /// </summary>
        public virtual JobStatusWrapper JobStatusWrapper
        {
            get { return jobStatusWrapper; }
            set
            {
                if (object.Equals(jobStatusWrapper, value))
                {
                    return;
                }
                jobStatusWrapper = value;
                RaisePropertyChanged("JobStatusWrapper");
            }
        }

        /// <summary>
        /// Takes any method with the (VirtualData, string) shape of
        /// ProjectDataset.DataChangedDelegate, such as ProjectDataset.OnDataChanged, which rebinds
        /// its grid to the new data.
        /// </summary>
        private ProjectDataset.DataChangedDelegate onDataChanged;

        /// <summary>
        /// Data changed callback
        /// </summary>
        public ProjectDataset.DataChangedDelegate OnDataChanged
        {
            get { return onDataChanged; }
            set
            {
                if (Object.Equals(onDataChanged, value))
                {
                    return;
                }

                onDataChanged = value;
                RaisePropertyChanged("OnDataChanged");
            }
        }

        /// <summary>
        /// Starts Hidden, so the Cancel button keeps its layout space. The hide button below starts
        /// Collapsed and takes no space.
        /// </summary>
        private Visibility cancelVisibility = Visibility.Hidden;

        /// <summary>
        /// Show Cancel button
        /// </summary>
        public virtual Visibility CancelVisibility
        {
            get
            {
                return cancelVisibility;
            }
            set
            {
                if (cancelVisibility == value)
                {
                    return;
                }

                cancelVisibility = value;
                RaisePropertyChanged("CancelVisibility");
            }
        }

        /// <summary>
        /// Show hide button
        /// </summary>
        private Visibility toHideProgressVisibility = Visibility.Collapsed;
        public virtual Visibility ToHideProgressVisibility
        {
            get => toHideProgressVisibility;
            set
            {
                if (toHideProgressVisibility == value)
                {
                    return;
                }
                toHideProgressVisibility = value;
                RaisePropertyChanged(nameof(ToHideProgressVisibility));
            }
        }

        /// <summary>
        /// Backing flag read by CanCancel. It starts false, and Cancel clears it before it calls
        /// the server.
        /// </summary>
        protected bool canCancel;

        private Visibility progressVisibility = Visibility.Collapsed;

        /// <summary>
        /// Progress bar visibility
        /// </summary>
        public virtual Visibility ProgressVisibility
        {
            get { return progressVisibility; }
            set
            {
                if (progressVisibility == value)
                {
                    return;
                }
                progressVisibility = value;
                RaisePropertyChanged("ProgressVisibility");
                RaisePropertyChanged(nameof(progressVisibility));
            }
        }

        private Visibility importCancelProgressControlVisibility = Visibility.Hidden;

        /// <summary>
        /// Visibility of ProgressControl that shows Hide and Cancel buttons and progress bar with progress info
        /// </summary>
        public Visibility ImportCancelProgressControlVisibility
        {
            get { return importCancelProgressControlVisibility; }
            set
            {
                if (importCancelProgressControlVisibility == value)
                {
                    return;
                }
                importCancelProgressControlVisibility = value;
                RaisePropertyChanged("ImportCancelProgressControlVisibility");
                // Visible gives the row Auto height, so it sizes to the control. Any other value
                // gives a star row with weight 0, which takes no space.
                if (value == Visibility.Visible)
                {
                    ImportCancelProgressControlHeight = new GridLength(1, GridUnitType.Auto);
                }
                else
                {
                    ImportCancelProgressControlHeight = new GridLength(0, GridUnitType.Star);
                }
            }
        }

        private GridLength importCancelProgressControlHeight = new GridLength(0, GridUnitType.Star);

        /// <summary>
        /// Height of ImportCancelProgress - used for binding
        /// </summary>
        public GridLength ImportCancelProgressControlHeight
        {
            get { return importCancelProgressControlHeight; }
            set
            {
                if (importCancelProgressControlHeight == value)
                {
                    return;
                }
                importCancelProgressControlHeight = value;
                RaisePropertyChanged("ImportCancelProgressControlHeight");
            }
        }

        private GridLength progressControlHeight = new GridLength(0, GridUnitType.Star);

        /// <summary>
        /// Height of panel with Hide and Cancel button - used for binding
        /// </summary>
        public GridLength ProgressControlHeight
        {
            get { return progressControlHeight; }
            set
            {
                if (progressControlHeight == value)
                {
                    return;
                }
                progressControlHeight = value;
                RaisePropertyChanged("ProgressControlHeight");
            }
        }

        private SaasPricing saasPricing;

        /// <summary>
        /// SaaS pricing
        /// </summary>
        public SaasPricing SaasPricing
        {
            get { return saasPricing; }
            set
            {
                if (object.Equals(saasPricing, value))
                {
                    return;
                }
                saasPricing = value;
                RaisePropertyChanged("SaasPricing");
            }
        }

        private bool locked;

        /// <summary>
        /// Indicates if node is locked
        /// </summary>
        public bool Locked
        {
            get
            {
                return locked;
            }

            set
            {
                if (locked == value)
                {
                    return;
                }
                // One change drives three things: the lock icon's visibility, the stored flag, and
                // editing. A MatchNode gets EditingEnabled and every other node gets Enabled, both
                // set to the inverse of locked.
                LockVisibility = value ? Visibility.Visible : Visibility.Collapsed;
                locked = value;
                RaisePropertyChanged(nameof(Locked));
                if (this is Matching.MatchNode)
                {
                    (this as Matching.MatchNode).EditingEnabled = !locked;
                }
                else
                {
                    Enabled = !locked;
                }
            }
        }

        private bool enabled = true;

        /// <summary>
        /// Indicates if node is enabled
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                {
                    return;
                }
                enabled = value;
                RaisePropertyChanged("Enabled");
            }
        }

        private Visibility lockVisibility = Visibility.Collapsed;
        /// <summary>
        /// Lock visibility
        /// </summary>
        public Visibility LockVisibility
        {
            get
            {
                return lockVisibility;
            }
            set
            {
                if (lockVisibility == value)
                {
                    return;
                }
                lockVisibility = value;
                RaisePropertyChanged(nameof(LockVisibility));
            }
        }

        public ProgressNode()
        {
            // The locked field already starts false, so this assignment returns at the equality
            // check and Enabled keeps its initial true.
            this.Locked = false;
            // CanCancel returns canCancel, which starts false, so the cancel command starts as not
            // executable.
            this.CancelCommand = new DelegateCommand(Cancel, CanCancel);
            this.UnlockCommand = new DelegateCommand(Unlock);
        }

        /// <summary>
        /// UpdateStatus calls this when a finished phase arrives while ActiveJobsCount is above
        /// zero; derived nodes handle job completion here.
        /// </summary>
        public abstract void OnJobFinished(JobStatus jobStatus);

        /// <summary>
        /// Update status 
        /// </summary>
        /// <param name="jobStatus">Wrapper for job status with information about URI, name and return value </param>
        public virtual void UpdateStatus(JobStatus jobStatus)
        {
            // With no wrapper, the status only seeds a new wrapper and the method returns. The
            // result-JSON and canceled handling below is skipped for that status.
            if (this.JobStatusWrapper is null)
            {
                this.JobStatusWrapper = new JobStatusWrapper(jobStatus);
                return;
            }
            else
            {
                this.ProgressVisibility = Visibility.Visible;
                ImportCancelProgressControlVisibility = Visibility.Visible;
                this.JobStatusWrapper.UpdateValues(jobStatus);
                // Finished phase: the Hide button is shown, OnJobFinished runs at most once if any
                // job is counted, and the count is then set to 0 whatever it was. Example: count 3
                // calls OnJobFinished, goes to 2, then is set to 0.
                if (jobStatus.Phase == "finished")

                {
                    this.ToHideProgressVisibility = Visibility.Visible;
                    if (this.ActiveJobsCount > 0)
                    {
                        this.OnJobFinished(jobStatus);
                        ActiveJobsCount--;
                    }
                    ActiveJobsCount = 0;
                }
            }
            // Every status that reaches this point passes here, finished or not. Example: a
            // finished status with JSON and count 1 first runs OnJobFinished and sets the count to
            // 0. It then runs OnJsonReceived and the remove call, and the decrement gives -1,
            // which the setter stores as 0.
            if (!string.IsNullOrEmpty(jobStatus.ResultJson))
            {
                this.OnJsonReceived(jobStatus);
                // An ApiException from this call is not caught here. It leaves the method before
                // the decrement and before ResultJson is cleared.
                ServiceDispatcher.DefaultApi.JobManagerPost(this.ProjectName,
                    jobStatus.Name,
                    "remove");
                ActiveJobsCount--;
                // in some cases there is problem with hiding of buttons
                jobStatus.ResultJson = null;
            }
            else
            {
                // A canceled status without JSON removes one job from the count; the setter keeps
                // the count at 0 or above.
                if (jobStatus.Phase == "canceled")
                {
                    ActiveJobsCount--;
                }
            }
        }

        /// <summary>
        /// Handle json received
        /// </summary>
        /// <param name="jobStatus">Job status</param>
        public virtual void OnJsonReceived(JobStatus jobStatus)
        {
        }

        /// <summary>
        /// Show error message to user
        /// </summary>
        /// <param name="ex">Exception</param>
        public void DisplayError(Exception ex)
        {
            // Turns an exception into an error-phase status and feeds it through UpdateStatus, so
            // the message appears in the same progress UI. ApiException supplies its ErrorContent
            // and other exceptions their Message; the return code is fixed at 1.
            int returnCode = 1;
            string error;
            if (ex is IO.Swagger.Client.ApiException)
            {
                error = (ex as IO.Swagger.Client.ApiException).ErrorContent;
            }
            else
            {
                error = ex.Message;
            }
            // The phase "error" is neither "finished" nor "canceled", so UpdateStatus neither
            // calls OnJobFinished nor counts this status as a canceled job.
            this.UpdateStatus(new JobStatus(phase: "error",
                progressValue: 42,
                progressName: "",
                written: 0,
                deleted: 0,
                excluded: 0,
                ret: returnCode,
                progressMaxValue: 0,
                message: error));
        }

        private DelegateCommand cancelCommand;
        /// <summary>
        /// Command for cancel button
        /// </summary>
        public DelegateCommand CancelCommand
        {
            get { return cancelCommand; }
            set
            {
                if (Object.Equals(cancelCommand, value))
                {
                    return;
                }

                cancelCommand = value;
                RaisePropertyChanged(nameof(CancelCommand));
            }
        }

        /// <summary>
        /// Cancel button command handling method
        /// </summary>
        /// <param name="parameter">Name of job</param>
        public virtual void Cancel(Object parameter)
        {
            // A null parameter returns before anything changes. Otherwise the job name comes from
            // the parameter's ToString.
            if (parameter is null)
            {
                return;
            }
            string jobName = parameter.ToString();
            // Cleared before the server call, so CanCancel returns false from here on, whether or
            // not the call succeeds.
            this.canCancel = false;
            try
            {
                ServiceDispatcher.DefaultApi.JobManagerPost(ProjectName,
                    jobName,
                    "cancel");
                // Local state only changes after the server accepted "cancel"; if the call fails,
                // the phase, button, count and project state are left as they were.
                this.JobStatusWrapper.Phase = "canceled";
                CancelVisibility = Visibility.Hidden;
                this.JobStatusWrapper.ProgressValue = "0";
                ActiveJobsCount--;
                if (ActiveJobsCount < 0)
                {
                    ActiveJobsCount = 0;
                }
                // Polling stops with no active job, so no "canceled" phase will end the
                // transaction; it ends here, as a canceled phase ends it for a block.
                if (ActiveJobsCount == 0)
                {
                    Owner.State = ProjectViewModel.StatesKind.Normal;
                }
            }
            catch (IO.Swagger.Client.ApiException cex)
            {
                // Only ApiException is caught and logged against the project; any other exception
                // leaves the method.
                ErrorsLog.AddSwaggerError(ProjectName, cex);
            }
        }

        /// <summary>
        /// Handles readiness of cancel button
        /// </summary>
        /// <param name="parameter">not used</param>
        /// <returns>true - cancel button is active, false - cancel button is inactive</returns>
        public bool CanCancel(Object parameter)
        {
            return this.canCancel;
        }


        private DelegateCommand unlockCommand;
        /// <summary>
        /// Command for unlock button
        /// </summary>
        public DelegateCommand UnlockCommand
        {
            get { return unlockCommand; }
            set
            {
                if (Object.Equals(unlockCommand, value))
                {
                    return;
                }

                unlockCommand = value;
                RaisePropertyChanged(nameof(UnlockCommand));
            }
        }
        /// <summary>
        /// Unlocking is delegated to the owner's diagram source. A MatchNode also has its matched
        /// results cleared afterwards.
        /// </summary>
        public virtual void Unlock(Object parameter)
        {
            Owner.DiagramSource.UnlockNode(this);
            if (this is Matching.MatchNode)
            {
                (this as Matching.MatchNode).MatchedData.ClearResults();
            }
        }
    }
}
