/*
 * Models one transformation block on a project diagram: a container whose items are transformation
 * nodes, a column selector, an entry node and links, and which mirrors itself to a remote service
 * under the owner's ProjectName and its own Name. Edits to items, names and the table name call
 * SaveWithDelay, which ends in SaveSettings; SendSettings then posts creation, the entry node, one
 * settings list per node kind and finally the connections. Preview and run both make output names
 * unique and send settings first. Preview builds a paged VirtualData over the service, and run
 * starts a job whose progress comes back through UpdateStatus. Owner.State is the shared gate:
 * posting happens only in Normal, Loading suppresses saves, and InTransaction blocks a second run
 * or preview until a finished or canceled status resets it.
 */
namespace cymetix.talviza.ViewModel.Project.Transformations
{
    #region Imports

    using cymetix.talviza.Helpers;
    using cymetix.talviza.Localization;
    using cymetix.talviza.ServiceClient;
    using cymetix.talviza.ServiceClient.GridHelpers;
    using cymetix.talviza.ViewModel.Project.Matching;
    using IO.Swagger.Model;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Media;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Diagrams.Extensions;
    using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
    using Telerik.Windows.Controls.GridView;
    using static cymetix.talviza.ViewModel.Project.ProjectDataset;
    #endregion

    /// <summary>
    /// A diagram container whose InternalItems hold the parts of one named transformation; parts
    /// that are nodes are also added to the owner's DiagramSource when they arrive.
    /// </summary>
    public class TransformationContainerItem : ContainerNodeViewModelBase<object>, IProgress, IInputData, IDbState
    {
        #region Fields

        /// <summary>
        /// Default settings panel size; like most setters here, these raise a change only when the
        /// value really differs.
        /// </summary>
        private double settingsPanelHeight = 100.0d;
        private double settingsPanelWidth = 200.0d;

        /// <summary>
        /// Debouncer for saving: the constructor hooks its end event to SaveSettings and
        /// SaveWithDelay calls its Delay, so edits reach the service through this object rather
        /// than by calling SaveSettings directly.
        /// </summary>
        protected RapidChangesAmortizer rapidChangesAmortizer;
        /// <summary>
        /// A fresh GUID string per instance unless replaced; it is the suffix of the job id that
        /// JobRunTransformation builds when a run starts.
        /// </summary>
        private string uniqueIdentifier;
        /// <summary>
        /// Count of runs in flight as this class sees it: RunTransformation raises it before
        /// starting a job, UpdateStatus lowers it and forces it back to 0 when a finished or
        /// canceled phase arrives.
        /// </summary>
        private int activeJobsCount = 0;
        /// <summary>
        /// Starts as an empty wrapper, so UpdateStatus takes its update branch; only a null
        /// assigned through the property makes it build a new wrapper instead.
        /// </summary>
        private JobStatusWrapper jobStatusWrapper = new JobStatusWrapper();
        private DrawingImage image;
        private DrawingImage previewImage;
        private DrawingImage lockImage;
        private DrawingImage unlockImage;
        /// <summary>
        /// The imported columns the user selects from; the constructor subscribes to its collection
        /// and item changes, and each such change ends in GenerateOutputs.
        /// </summary>
        private ImportedColumnsPostSelectorNode transformationsFieldSelectorNode = new ImportedColumnsPostSelectorNode();
        private EntryNode entryNode;

        private ProjectViewModel owner;
        private string name;
        /// <summary>
        /// Paged view of the preview result, built by PreviewTransformation over getRecordsRange;
        /// it is set to null whenever a preview or run builds no connections.
        /// </summary>
        private VirtualData transformedTable;

        private Visibility importExportButtonVisibility = Visibility.Hidden;
        private Visibility virtualTableVisibility = Visibility.Hidden;
        private Visibility progressVisibility = Visibility.Collapsed;
        private Visibility cancelVisibility = Visibility.Hidden;
        private Visibility importColumnsVisibility = Visibility.Hidden;
        private Visibility readyVisibility = Visibility.Hidden;

        private RadGridView radGridView;

        /// <summary>
        /// Name most recently written by a uniqueness pass; the rename overload uses it to skip one
        /// call carrying exactly that name.
        /// </summary>
        private string lastNewName = "";
        private DataChangedDelegate onDataChanged;

        List<Link> pendingLinks = new List<Link>();
        HashSet<string> missingConnectorNames = new HashSet<string>();
        private string tableName = "";
        /// <summary>
        /// Cache only: the IsDataReady getter overwrites it from the service on every read.
        /// </summary>
        private bool isDataReady;
        private Visibility lockVisibility = Visibility.Collapsed;
        private bool locked = false;
        private bool enabled = true;
        private DelegateCommand unlockCommand;
        private DelegateCommand runTransformationsCommand;
        /// <summary>
        /// Set only by SendSettings, to whether it built at least one connection;
        /// CanRunTransformation returns it.
        /// </summary>
        bool canRunTransformation;
        private DelegateCommand previewTransformationsCommand;
        /// <summary>
        /// Output columns offered downstream; generateMatchingColumns syncs into this same
        /// collection through ImportedColumnsPostSelectorNode.SyncColumns instead of replacing it.
        /// </summary>
        private ObservableCollection<ImportedColumnsPostSelector> outputColumns = new ObservableCollection<ImportedColumnsPostSelector>();
        private ObservableCollection<MatchColumnLinkModel> matchColumnLinks = new ObservableCollection<MatchColumnLinkModel>();
        /// <summary>
        /// Set only by SendSettings, to whether it built at least one connection;
        /// CanPreviewTransformation returns it.
        /// </summary>
        bool canPreviewTransformation;
        #endregion


        #region Constructors

        /// <summary>
        /// Sets the 450 x 300 size that AutoSize also treats as its minimum, tints the four icons
        /// with the theme colour, wires the selector events and the three commands, then creates
        /// the entry node and the save debouncer.
        /// </summary>
        public TransformationContainerItem()
        {

            Width = 450d;
            Height = 300d;
            // The theme image brush must be a SolidColorBrush; any other brush type makes this
            // cast throw and the constructor fail.
            System.Windows.Media.Color color = ((SolidColorBrush)ThemesViewModel.GetImageBrush()).Color;
            Image = SvgHelpers.GetDrawingImage(SvgImageKind.Transformation, color);
            PreviewImage = SvgHelpers.GetDrawingImage(SvgImageKind.Preview, color);
            LockImage = SvgHelpers.GetDrawingImage(SvgImageKind.Lock, color);
            UnlockImage = SvgHelpers.GetDrawingImage(SvgImageKind.Unlocked, color);

            uniqueIdentifier = Guid.NewGuid().ToString();
            // Adding columns to the selector attaches a property handler to each new column and
            // regenerates outputs, see TransformationsFieldColumns_CollectionChanged.
            TransformationsFieldSelectorNode.OnNotifyCollectionChangedEventHandler += this.TransformationsFieldColumns_CollectionChanged;


            TransformationsFieldSelectorNode.ColumnItemPropertyChanged += this.TransformationsFieldSelectorNode_PropertyChanged;

            // Both commands read flags that stay false until SendSettings builds a connection, so
            // run and preview start disabled.
            PreviewTransformationsCommand = new DelegateCommand(PreviewTransformation, CanPreviewTransformation);
            RunTransformationsCommand = new DelegateCommand(RunTransformation, CanRunTransformation);
            UnlockCommand = new DelegateCommand(Unlock);
            // The entry node is named with the lower-cased default entry text and is given this
            // container.
            this.EntryNode = new EntryNode(Translations.EntryDefault.ToLowerInvariant(), this);
            rapidChangesAmortizer = new RapidChangesAmortizer(this);
            rapidChangesAmortizer.OnAmortizationEnd += SaveSettings;
        }

        #endregion


        #region Properties

        public double SettingsPanelHeight
        {
            get => settingsPanelHeight;
            set
            {
                if (settingsPanelHeight == value)
                    return;

                settingsPanelHeight = value;
                this.OnPropertyChanged("SettingsPanelHeight");
            }
        }

        public double SettingsPanelWidth
        {
            get => settingsPanelWidth;
            set
            {
                if (settingsPanelWidth == value)
                    return;

                settingsPanelWidth = value;
                this.OnPropertyChanged("SettingsPanelWidth");
            }
        }


        public string UniqueIdentifier
        {
            get => this.uniqueIdentifier;
            set
            {
                if (string.Equals(this.uniqueIdentifier, value, StringComparison.Ordinal))
                    return;

                this.uniqueIdentifier = value;
                // JobRunTransformation is derived from this value, so its change is raised too.
                this.OnPropertyChanged("JobRunTransformation");
                this.OnPropertyChanged("UniqueIdentifier");
            }
        }

        public int ActiveJobsCount
        {
            get => this.activeJobsCount;
            set
            {
                if (this.activeJobsCount == value)
                    return;

                this.activeJobsCount = value;
                this.OnPropertyChanged("ActiveJobsCount");
            }
        }

        public virtual JobStatusWrapper JobStatusWrapper
        {
            get => this.jobStatusWrapper;
            set
            {
                if (Equals(this.jobStatusWrapper, value))
                    return;

                this.jobStatusWrapper = value;
                this.OnPropertyChanged("JobStatusWrapper");
            }
        }

        /// <summary>
        /// Job id for a run, e.g. "run_transformation_" followed by the GUID;
        /// TransformationStartPost receives it.
        /// </summary>
        public string JobRunTransformation => $"run_transformation_{this.UniqueIdentifier}";

        public DrawingImage Image
        {
            get => this.image;

            set
            {
                if (object.Equals(this.image, value))
                    return;

                this.image = value;
                this.OnPropertyChanged("Image");
            }
        }

        public DrawingImage PreviewImage
        {
            get => this.previewImage;

            set
            {
                if (object.Equals(this.previewImage, value))
                    return;

                this.previewImage = value;
                this.OnPropertyChanged("PreviewImage");
            }
        }

        public DrawingImage LockImage
        {
            get => this.lockImage;

            set
            {
                if (object.Equals(this.lockImage, value))
                    return;

                this.lockImage = value;
                this.OnPropertyChanged("LockImage");
            }
        }

        public DrawingImage UnlockImage
        {
            get => this.unlockImage;

            set
            {
                if (object.Equals(this.unlockImage, value))
                    return;

                this.unlockImage = value;
                this.OnPropertyChanged("UnlockImage");
            }
        }

        public ImportedColumnsPostSelectorNode TransformationsFieldSelectorNode
        {
            get => this.transformationsFieldSelectorNode;

            private set
            {
                if (object.Equals(this.transformationsFieldSelectorNode, value))
                    return;

                this.transformationsFieldSelectorNode = value;
                this.OnPropertyChanged("TransformationsFieldSelectorNode");
            }
        }

        public EntryNode EntryNode
        {
            get => this.entryNode;

            private set
            {
                if (object.Equals(this.entryNode, value))
                    return;

                this.entryNode = value;
                this.OnPropertyChanged("EntryNode");
            }
        }

        public ProjectViewModel Owner
        {
            get => this.owner;
            set
            {
                if (object.Equals(this.owner, value))
                    return;

                this.owner = value;
                // ProjectName and IsDataReady both read Owner, so their changes are raised along
                // with it.
                this.OnPropertyChanged("ProjectName");
                this.OnPropertyChanged("IsDataReady");
                this.OnPropertyChanged("Owner");
            }
        }

        public string ProjectName
        {
            get
            {
                // Empty string, not null, when there is no owner or the owner has no project name;
                // the service calls use this as the project key.
                var projectName = "";
                if (Owner != null && Owner.ProjectName != null)
                {
                    projectName = Owner.ProjectName;
                }
                return projectName;
            }
        }

        public string Name
        {
            get => this.name;
            set
            {
                if (string.Equals(this.name, value, StringComparison.Ordinal))
                    return;

                this.name = value;
                // IsDataReady queries the service by ProjectName and Name, so a new name makes it
                // stale.
                this.OnPropertyChanged("IsDataReady");
                this.OnPropertyChanged("Name");
            }
        }

        public VirtualData TransformedTable
        {
            get => this.transformedTable;

            set
            {
                if (object.Equals(this.transformedTable, value))
                    return;

                this.transformedTable = value;
                this.OnPropertyChanged("TransformedTable");
            }
        }

        public Visibility ImportExportButtonVisibility
        {
            get => this.importExportButtonVisibility;

            set
            {
                if (this.importExportButtonVisibility == value)
                    return;

                this.importExportButtonVisibility = value;
                this.OnPropertyChanged("ImportExportButtonVisibility");
            }
        }

        public Visibility VirtualTableVisibility
        {
            get => this.virtualTableVisibility;

            set
            {
                if (this.virtualTableVisibility == value)
                    return;

                this.virtualTableVisibility = value;
                this.OnPropertyChanged("VirtualTableVisibility");
            }
        }

        public Visibility ProgressVisibility
        {
            get => this.progressVisibility;

            set
            {
                if (this.progressVisibility == value)
                    return;

                this.progressVisibility = value;
                this.OnPropertyChanged("ProgressVisibility");
            }
        }

        public Visibility CancelVisibility
        {
            get => this.cancelVisibility;

            set
            {
                if (this.cancelVisibility == value)
                    return;

                this.cancelVisibility = value;
                this.OnPropertyChanged("CancelVisibility");
            }
        }

        public Visibility ImportColumnsVisibility
        {
            get => this.importColumnsVisibility;

            set
            {
                if (this.importColumnsVisibility == value)
                    return;

                this.importColumnsVisibility = value;
                this.OnPropertyChanged("ImportColumnsVisibility");
            }
        }

        public Visibility ReadyVisibility
        {
            get => this.readyVisibility;

            set
            {
                if (this.readyVisibility == value)
                    return;

                this.readyVisibility = value;
                this.OnPropertyChanged("ReadyVisibility");
            }
        }

        public RadGridView RadGridView
        {
            get => this.radGridView;
            set
            {
                if (Equals(this.radGridView, value))
                    return;

                this.radGridView = value;
                this.OnPropertyChanged("RadGridView");
            }
        }

        /// <summary>
        /// Invoked after each run or preview with the current table and a label; when null, no one
        /// is told.
        /// </summary>
        public DataChangedDelegate OnDataChanged
        {
            get => this.onDataChanged;
            set
            {
                if (object.Equals(this.onDataChanged, value))
                    return;

                this.onDataChanged = value;
                this.OnPropertyChanged("OnDataChanged");
            }
        }

        public List<Link> PendingLinks
        {
            get => this.pendingLinks;
            set
            {
                if (object.Equals(this.PendingLinks, value))
                    return;

                this.pendingLinks = value;
                this.OnPropertyChanged("PendingLinks");
            }
        }

        public HashSet<string> MissingConnectorNames
        {
            get => this.missingConnectorNames;
            set
            {
                if (object.Equals(this.MissingConnectorNames, value))
                    return;

                this.missingConnectorNames = value;
                this.OnPropertyChanged("MissingConnectorNames");
            }
        }

        public string TableName
        {
            get => this.tableName;
            set
            {
                if (string.Equals(this.tableName, value, StringComparison.Ordinal))
                    return;

                this.tableName = value;
                // ImportTableName returns TableName, so both changes are raised, and the new name
                // is then saved with delay.
                this.OnPropertyChanged("ImportTableName");
                this.OnPropertyChanged("TableName");
                SaveWithDelay();
            }
        }

        /// <summary>
        /// Each read asks ThemesViewModel again and no change is raised here, so a theme switch
        /// shows only when bindings read again.
        /// </summary>
        public System.Windows.Media.Brush BackgroundBrush =>
                     ThemesViewModel.GetBorderThemeBrush();
        public System.Windows.Media.Brush ForegroundBrush =>
                     ThemesViewModel.GetForegroundThemeBrush();
        public System.Windows.Media.Brush BorderBrush =>
                     ThemesViewModel.GetBackground2ThemeBrush();

        /// <summary>
        /// The getter calls TransformationIsFinishedGet on every read, so each binding refresh is a
        /// service round trip and a failed call reads as false. The setter only changes the cache
        /// that the next read overwrites, raising a change when the value differs from the cache.
        /// </summary>
        public bool IsDataReady
        {
            get
            {
                isDataReady = GetDataReady();
                return isDataReady;

            }
            set
            {
                if (isDataReady == value)
                    return;

                isDataReady = value;
                this.OnPropertyChanged("IsDataReady");
            }
        }

        /// <summary>
        /// Computed from the address nodes on each read; no change notification is raised for it in
        /// this class.
        /// </summary>
        public bool IsMetaDataReady => GetMetaDataReady();

        public Visibility LockVisibility
        {
            get => this.lockVisibility;

            set
            {
                if (this.lockVisibility == value)
                    return;

                this.lockVisibility = value;
                this.OnPropertyChanged("LockVisibility");
            }
        }

        public bool Locked
        {
            get => this.locked;

            set
            {
                if (this.locked == value)
                    return;

                // Locking shows the lock icon and disables the block and its progress nodes.
                // IsDataReady = false raises a change only if the cache held true;
                // DataIsReadyChanged then raises it again and, if the service reports the
                // transformation finished, regenerates outputs.
                LockVisibility = value ? Visibility.Visible : Visibility.Collapsed;
                this.locked = value;
                this.OnPropertyChanged("Locked");
                Enabled = !this.locked;
                IsDataReady = false;
                DataIsReadyChanged();
            }
        }

        public bool Enabled
        {
            get => this.enabled;

            set
            {
                if (this.enabled == value)
                    return;

                this.enabled = value;
                this.OnPropertyChanged("Enabled");
                // Only ProgressNode items follow the flag; AddItem copies it into progress nodes
                // added later.
                foreach (object node in InternalItems)
                {
                    if (node is ProgressNode)
                    {
                        ((ProgressNode)node).Enabled = value;
                    }
                }
            }
        }


        public void UpdateNomenclatorsRules(ContainerNomenclatorRuleList containerNomenclatorRuleList)
        {
            // For each rule group, every nomenclator node whose Name equals the group's NodeId has
            // its rule list cleared, refilled in the group's order and its grid refreshed. A null
            // list, or nodes with no matching group, stay as they are; if two groups share a
            // NodeId the later group's rules remain.
            if (containerNomenclatorRuleList != null)
            {
                foreach (var nomenclatorRules in containerNomenclatorRuleList.Rules)
                {
                    foreach (object node in InternalItems)
                    {
                        if (node is NomenclatorNode)
                        {
                            NomenclatorNode nomenclatorNode = (NomenclatorNode)node;
                            if (nomenclatorNode.Name == nomenclatorRules.NodeId)
                            {
                                nomenclatorNode.Rules.Rules.Clear();
                                foreach (var rule in nomenclatorRules.Rules)
                                {
                                    nomenclatorNode.Rules.Rules.Add(rule);
                                }
                                nomenclatorNode.RefreshGrid();
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Methods

        public void DataIsReadyChanged()
        {

            // The change is raised first, then IsDataReady is read, which queries the service;
            // outputs are regenerated only when that read returns true.
            this.RaisePropertyChanged("IsDataReady");
            if (IsDataReady)
            {
                GenerateOutputs();
            }
        }

        public bool GetDataReady()
        {
            bool isFinished = false;
            try
            {
                // An ApiException is logged and gives false; other exceptions reach the caller.
                isFinished = ServiceDispatcher.DefaultApi.TransformationIsFinishedGet(ProjectName, Name).Value;

            }
            catch (IO.Swagger.Client.ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }

            return isFinished;
        }

        /// <summary>
        /// Metadata is ready only when no address node is still loading its parser.
        /// </summary>
        public bool GetMetaDataReady()
        {
            // Starts true, so a container with no address nodes counts as ready; the first address
            // node still loading ends the scan.
            bool metaDataReady = true;
            foreach (object node in InternalItems)
            {
                if (node is AddressNode)
                {
                    if (((AddressNode)node).StatusType == AddressNode.StatusTypes.Loading)
                    {
                        metaDataReady = false;
                        break;
                    }
                }
            }
            return metaDataReady;
        }

        public void SetTableName(string name)
        {
            // Unlike the TableName setter, this writes the field with no equality check and no
            // change notification, but it still schedules a save.
            this.tableName = name;
            SaveWithDelay();
        }


        public void MakeTransformationOutputNamesUnique()
        {
            // One set is handed to every transformation item in container order; lastNewName ends
            // as what the last item returned, or keeps its old value when the container has no
            // items.
            HashSet<string> names = new HashSet<string>();

            foreach (object node in this.InternalItems)
            {
                if (node is TransformationItem)
                {
                    TransformationItem transformationItem = node as TransformationItem;
                    this.lastNewName = transformationItem.MakeTransformationOutputNamesUnique(names);
                }
            }
        }

        public void SyncInternalConnectors()
        {
            foreach (object node in this.InternalItems)
            {
                if (node is TransformationItem)
                {
                    TransformationItem transformationItem = node as TransformationItem;

                    foreach (var output in transformationItem.Outputs)
                    {
                        if (output.CaseNode != null)
                        {
                            // Each case node attached to an output gets the output's connector as
                            // the connector of its first output; a case node here needs at least
                            // one output.
                            output.CaseNode.Outputs[0].Connector = output.Connector;
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Rename callback for output columns. The output carrying the new name is kept; if another
        /// output already uses that name in any letter case, numbers from 2 up are appended. E.g.
        /// outputs "City" (just renamed) and "city": "city" is taken, "city2" is free, so the
        /// renamed output becomes "City2" and lastNewName records it.
        /// </summary>
        public void MakeTransformationOutputNamesUnique(string oldName, string newName)
        {
            // A call whose new name equals the name this method last assigned does no pass and
            // clears the marker, so that one call returns before the save below.
            if (lastNewName == newName)
            {
                lastNewName = "";
                return;
            }

            HashSet<string> names = new HashSet<string>();
            Output targetOutput = null;
            TransformationItem targetTransformation = null;
            foreach (object node in this.InternalItems)
            {
                if (node is TransformationItem)
                {
                    TransformationItem transformationItem = node as TransformationItem;

                    foreach (Output output in transformationItem.Outputs)
                    {
                        string outputColumnName = output.ColumnName;

                        // The first output carrying exactly the new name is taken as the one being
                        // renamed; every other name, lower-cased, goes into the taken-names set.
                        if (targetOutput == null && outputColumnName == newName)
                        {
                            // Only the first exact match is the target; a second output with the
                            // same exact name lands in the set, which forces the target to take a
                            // number.
                            targetOutput = output;
                            targetTransformation = transformationItem;
                        }
                        else
                        {
                            names.Add(outputColumnName.ToLowerInvariant());
                        }
                    }

                }
            }
            // When no output carries the new name nothing is renamed, but the save below still
            // runs.
            if (targetOutput != null && targetTransformation != null)
            {
                string resultName = newName;
                int i = 2;
                // Names are compared lower-cased, so "city" blocks "City" too.
                while (names.Contains(resultName.ToLowerInvariant()))
                {
                    resultName = newName + i.ToString();
                    ++i;
                }
                this.lastNewName = resultName;
                targetOutput.ColumnName = resultName;
                // The owning item is told its size changed after its output name was replaced.
                targetTransformation.RaiseSizeChanged();

            }

            SaveWithDelay();
        }

        private  void alterHeight()
        {
            // Resets Height to 300 when it exceeds Int32.MaxValue; then, while the selector is
            // under 500 high, the selector is set 100 below the block, e.g. a 300-high block gives
            // it 200.
            if ( Height > Int32.MaxValue)
            {
                Height = 300d;
            }

            if (transformationsFieldSelectorNode.Height < 500d)
            {
                transformationsFieldSelectorNode.Height = Height - 100d;
            }
        }


        /// <summary>
        /// Sizes the block so that every part lies inside it, never smaller than the 450 x 300 it
        /// starts with. E.g. a part 150 wide at 400 right of the block's left edge makes it 550 wide.
        /// </summary>
        public void AutoSize()
        {
            double width = 450d;
            double height = 300d;
            foreach (object node in InternalItems)
            {
                if (node is NodeViewModelBase item)
                {
                    // Edges are measured from the block's own position, so a part to the left of
                    // or above the block adds nothing; items that are not NodeViewModelBase, such
                    // as other objects in the list, are ignored.
                    double right = item.Position.X + item.Width - Position.X;
                    double bottom = item.Position.Y + item.Height - Position.Y;
                    if (right > width)
                        width = right;
                    if (bottom > height)
                        height = bottom;
                }
            }
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Only transformation items, the column selector and links are accepted. Other objects are
        /// rejected and return false. Transformation items and their case nodes are wired to the
        /// rename callback so output names stay unique. An item that is a node is also a shape of
        /// the project's diagram, which gets it once.
        /// </summary>
        public override bool AddItem(object item)
        {
            bool status = false;

            // Any other kind of item is rejected before anything is changed.
            bool isValid =
                item is TransformationItem ||
                item is ImportedColumnsPostSelectorNode ||
                item is Link;

            if (item is TransformationItem)
            {
                if (item is AddressNode)
                {
                    // Adding an address node hides the ready indicator.
                    ReadyVisibility = Visibility.Hidden;
                }
                ((TransformationItem)item).OnColumnNameChanged = this.MakeTransformationOutputNamesUnique;
                foreach (Output o in (item as TransformationItem).Outputs)
                {
                    if (o.CaseNode != null)
                    {
                        o.CaseNode.OnColumnNameChanged = this.MakeTransformationOutputNamesUnique;
                    }
                }

            }


            if (isValid)
            {
                if (item is ProgressNode)
                {
                    ((ProgressNode)item).Enabled = this.Enabled;
                }
                this.InternalItems.Add(item);
                // Owner must be set before a node is added, since its diagram is read here; a node
                // the diagram already holds is not added a second time.
                if (item is NodeViewModelBase node && !Owner.DiagramSource.InternalItems.Contains(node))
                {
                    Owner.DiagramSource.AddNode(node);
                }
                // The block grows to fit each new part, and the change is saved with delay.
                AutoSize();
                SaveWithDelay();
                status = true;
            }

            return status;
        }

        public TransformationItem FindItem(string name)
        {
            // Names are matched by invariant lower case and the first match wins; null is returned
            // when none matches, and a null name, or an item with a null name, throws.
            TransformationItem item = null;

            foreach (object node in this.InternalItems)
            {
                if (node is TransformationItem)
                {
                    TransformationItem transformationItem = node as TransformationItem;

                    if (transformationItem.Name.ToLowerInvariant() == name.ToLowerInvariant())
                    {
                        item = transformationItem;
                        break;
                    }

                }
            }
            return item;
        }


        bool isNameSet()
        {
            // True only for a name ending in a digit: "transformation3" passes, while
            // "transformation", an empty name and null do not. SaveSettings skips saving when this
            // is false.
            bool ret = false;
            if (!string.IsNullOrEmpty(Name))
            {
                ret = Char.IsDigit(Name[Name.Length - 1]);
            }
            return ret;
        }

        public void RemoveData()
        {
            // Clears the selector's columns, the entry inputs and the preview table with the
            // diagram's silent-removal flag on, then asks the service to drop inconsistent data.
            // On success readiness is re-checked and the block unlocked; an ApiException is logged
            // and leaves Locked as it was. The earlier flag value is put back in finally and again
            // after the save is scheduled. Owner must be set.
            bool silentRemoval = Owner.DiagramSource.SilentRemoval;
            Owner.DiagramSource.SilentRemoval = true;
            TransformationsFieldSelectorNode.Columns?.Clear();
            EntryNode.Inputs.Clear();
            TransformedTable = null;
            try
            {
                ServiceDispatcher.DefaultApi.ProjectsRemoveInconsistentDataPost(Owner.ProjectName, Name);
                DataIsReadyChanged();
                Locked = false;
            }
            catch (IO.Swagger.Client.ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }
            finally
            {
                Owner.DiagramSource.SilentRemoval = silentRemoval;
            }
            SaveWithDelay();
            Owner.DiagramSource.SilentRemoval = silentRemoval;
        }

        #region Save and Load


        public void SaveWithDelay()
        {
            // Each call pushes the pending save on; SaveSettings runs when the debouncer raises
            // its end event.
            rapidChangesAmortizer.Delay();
        }


        /// <summary>
        /// Debounced save target. It returns early while loading, or when Name
        /// does not end in a digit (see isNameSet). This keeps nodes that are not yet fully named
        /// from being posted.
        /// </summary>
        public void SaveSettings()
        {
            // With no owner this check passes; the null-owner return comes after the name test.
            if (Owner?.State == ProjectViewModel.StatesKind.Loading)
            {
                return;
            }
            if (!isNameSet())
            {
                return;
            }
            if (Owner == null)
            {
                return;
            }

            if (ProjectName == null)
            {
                return;
            }
            try
            {
                // SendSettings posts the structure only in the Normal state, while the position
                // and table name below are posted in any state that gets this far, including
                // InTransaction.
                SendSettings();
                if (!String.IsNullOrEmpty(Name))
                {
                    ServiceDispatcher.DefaultApi.TransformationSavePost(ProjectName, Name,
                        (decimal)Position.X, (decimal)Position.Y, TableName);
                }
            }
            catch (IO.Swagger.Client.ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }
        }

        private void splitItemIfContainsBasic1to1Transformations(TransformationItem transformationItem,
            List<Connection> connections, List<CaseNodeSettings> caseNodeSettingsList)
        {
            // For each output whose case node has a non-default setting, adds a connection from
            // the item's output to the case node's first input, moves the case node onto the
            // item's position and queues its settings. Outputs whose case nodes are all defaults
            // add nothing, so they neither post a case node nor count toward the connections that
            // enable run and preview.
            foreach (Output output in transformationItem.Outputs)
            {
                if (output.CaseNode != null)
                {
                    CaseNode basicTransformationNode = output.CaseNode;
                    if (!basicTransformationNode.AreAllSettingsDefault())
                    {
                        ConnectionPoint sourcePoint = new ConnectionPoint(transformationItem.Name, output.Name);
                        ConnectionPoint targetPoint = new ConnectionPoint(basicTransformationNode.Name, basicTransformationNode.Inputs[0].Name);
                        Connection newConnection = new Connection(sourcePoint, targetPoint);
                        connections.Add(newConnection);

                        basicTransformationNode.Position = transformationItem.Position;
                        addBasic1to1Node(caseNodeSettingsList, basicTransformationNode);

                    }
                }
            }
        }

        public List<Connection> SendSettings()
        {

            // Builds the block's service description and returns its connections. Posts happen
            // only while Owner.State is Normal: creation with the table name, the entry node, each
            // non-empty node list by kind, then the connections. In other states the lists are
            // built but not sent, and the run and preview flags are still updated. An empty
            // project name or Name returns an empty list and leaves the flags alone.
            if (String.IsNullOrEmpty(ProjectName) ||
                String.IsNullOrEmpty(Name))
            {
                return new List<Connection>();
            }
            try
            {
                // Owner must be set; its state is read here with no null check.
                if (Owner.State == ProjectViewModel.StatesKind.Normal)
                {
                    ServiceDispatcher.DefaultApi.TransformationCreatePost(ProjectName, Name, TableName);
                    // The entry node's outputs and their names are posted together as its
                    // parameters.
                    TransformationParams transformationParams = new TransformationParams(EntryNode.GetOutputs(), EntryNode.GetOutputNames());
                    ServiceDispatcher.DefaultApi.TransformationAddEntryPost(ProjectName, Name,
                            (decimal)EntryNode.Position.X, (decimal)EntryNode.Position.Y, transformationParams);
                }
                List<Connection> connections = new List<Connection>();
                List<CaseNodeSettings> CaseNodeSettingsList = new List<CaseNodeSettings>();
                List<AddressNodeSettings> AddressNodeSettingsList = new List<AddressNodeSettings>();
                List<MergeNodeSettings> MergeNodeSettingsList = new List<MergeNodeSettings>();
                List<RegexNodeSettings> RegexNodeSettingsList = new List<RegexNodeSettings>();
                List<HumanNameNodeSettings> HumanNameNodeSettingsList = new List<HumanNameNodeSettings>();
                List<NomenclatorNodeSettings> NomenclatorNodeSettingsList = new List<NomenclatorNodeSettings>();

                foreach (object node in this.InternalItems)
                {
                    if (node is TransformationItem)
                    {

                        // Outside the else-if chain below: every transformation item first has its
                        // non-default output case nodes split out, then is matched by its own
                        // kind.
                        splitItemIfContainsBasic1to1Transformations(node as TransformationItem, connections, CaseNodeSettingsList);
                    }


                    // Kinds are tested in this order and a node is sent under the first kind it
                    // matches; a case node placed directly in the container is sent with Internal
                    // derived from its settings.
                    if (node is CaseNode)
                    {
                        CaseNode caseNode = node as CaseNode;
                        addBasic1to1Node(CaseNodeSettingsList, caseNode);
                    }
                    else if (node is MergeNode)
                    {
                        MergeNode mergeNode = node as MergeNode;
                        MergeNodeSettings nodeSettings = new MergeNodeSettings(mergeNode.Name, (decimal)mergeNode.Position.X, (decimal)mergeNode.Position.Y, mergeNode.InputCount, mergeNode.Separator, mergeNode.GetOutputs());
                        MergeNodeSettingsList.Add(nodeSettings);
                    }
                    else if (node is RegexNode)
                    {
                        RegexNode regexNode = node as RegexNode;
                        RegexNodeSettings nodeSettings = new RegexNodeSettings(regexNode.Name, (decimal)regexNode.Position.X, (decimal)regexNode.Position.Y, regexNode.Regex, regexNode.GetOutputs());
                        RegexNodeSettingsList.Add(nodeSettings);
                    }
                    else if (node is PersonNode)
                    {
                        PersonNode personNode = node as PersonNode;
                        HumanNameNodeSettings nodeSettings = new HumanNameNodeSettings(personNode.Name, (decimal)personNode.Position.X, (decimal)personNode.Position.Y, personNode.GetOutputs());
                        HumanNameNodeSettingsList.Add(nodeSettings);
                    }
                    else if (node is NomenclatorNode)
                    {
                        NomenclatorNode nomenclatorNode = node as NomenclatorNode;
                        NomenclatorNodeSettings nodeSettings = new NomenclatorNodeSettings(nomenclatorNode.Name, (decimal)nomenclatorNode.Position.X, (decimal)nomenclatorNode.Position.Y, nomenclatorNode.MaxWordCount, nomenclatorNode.Limit, nomenclatorNode.Separators, true, nomenclatorNode.Rules, nomenclatorNode.GetOutputs());
                        NomenclatorNodeSettingsList.Add(nodeSettings);
                    }
                    else if (node is AddressBaseNode)
                    {
                        AddressBaseNode addressNode = node as AddressBaseNode;
                        // AddressNode maps to ExtAddress and the other AddressBaseNode, UsAddressNode,
                        // to Us, as the project load reads them back. The is-check order matters
                        // because AddressNode is tested inside the AddressBaseNode branch.
                        AddressNodeSettings.AddressTypeEnum type = addressNode is AddressNode ? AddressNodeSettings.AddressTypeEnum.ExtAddress : AddressNodeSettings.AddressTypeEnum.Us;

                        AddressNodeSettings nodeSettings = new AddressNodeSettings(addressNode.Name, (decimal)addressNode.Position.X, (decimal)addressNode.Position.Y, type, addressNode.InputCount, addressNode.GetOutputs());
                        AddressNodeSettingsList.Add(nodeSettings);
                    }
                    else if (node is Link)
                    {
                        // Only links with transformation items at both ends become connections,
                        // addressed by item name and connector position; other links are skipped.
                        Link link = node as Link;
                        TransformationItem sourceItem = link.Source as TransformationItem;
                        TransformationItem targetItem = link.Target as TransformationItem;

                        if (sourceItem != null && targetItem != null)
                        {
                            ConnectionPoint sourcePoint = new ConnectionPoint(sourceItem.Name, link.SourceConnectorPosition);
                            ConnectionPoint targetPoint = new ConnectionPoint(targetItem.Name, link.TargetConnectorPosition);
                            Connection newConnection = new Connection(sourcePoint, targetPoint);
                            connections.Add(newConnection);
                        }
                    }
                }
                if (Owner.State == ProjectViewModel.StatesKind.Normal)
                {
                    if (CaseNodeSettingsList.Count > 0)
                    {
                        ServiceDispatcher.DefaultApi.TransformationAddCaseNodesPost(ProjectName, Name, new IO.Swagger.Model.CaseNodeSettingsList(CaseNodeSettingsList));
                    }
                    if (MergeNodeSettingsList.Count > 0)
                    {
                        ServiceDispatcher.DefaultApi.TransformationAddMergeNodesPost(ProjectName, Name, new IO.Swagger.Model.MergeNodeSettingsList(MergeNodeSettingsList));
                    }
                    if (RegexNodeSettingsList.Count > 0)
                    {
                        ServiceDispatcher.DefaultApi.TransformationAddRegexNodesPost(ProjectName, Name, new IO.Swagger.Model.RegexNodeSettingsList(RegexNodeSettingsList));
                    }
                    if (HumanNameNodeSettingsList.Count > 0)
                    {
                        ServiceDispatcher.DefaultApi.TransformationAddHumanNameNodesPost(ProjectName, Name, new IO.Swagger.Model.HumanNameNodeSettingsList(HumanNameNodeSettingsList));
                    }
                    if (NomenclatorNodeSettingsList.Count > 0)
                    {
                        ServiceDispatcher.DefaultApi.TransformationAddNomenclatorNodesPost(ProjectName, Name, new IO.Swagger.Model.NomenclatorNodeSettingsList(NomenclatorNodeSettingsList));
                    }
                    if (AddressNodeSettingsList.Count > 0)
                    {
                        ServiceDispatcher.DefaultApi.TransformationAddAddressNodesPost(ProjectName, Name, new IO.Swagger.Model.AddressNodeSettingsList(AddressNodeSettingsList));
                    }
                }

                // E.g. a block holding only default case nodes and no links builds zero
                // connections, so both commands turn off.
                canPreviewTransformation = (connections.Count > 0);
                PreviewTransformationsCommand.InvalidateCanExecute();
                canRunTransformation = (connections.Count > 0);
                RunTransformationsCommand.InvalidateCanExecute();

                if (connections.Count > 0)
                {
                    ConnectionsArray connectionsArray = new ConnectionsArray(connections);

                    if (Owner.State == ProjectViewModel.StatesKind.Normal)
                    {
                        // Connections are posted last, after the entry node and every node list
                        // they can refer to.
                        ServiceDispatcher.DefaultApi.TransformationAddConnectionsPost(ProjectName, Name, connectionsArray);
                    }

                }

                return connections;
            }
            catch (IO.Swagger.Client.ApiException e)
            {
                // Logged under the owner's project name; the caller gets an empty list, and the
                // flags keep whatever was last set before the failure.
                ErrorsLog.AddSwaggerError(Owner.ProjectName, e);
            }
            return new List<Connection>();
        }





        private static void addBasic1to1Node(List<CaseNodeSettings> caseNodeSettingsList, CaseNode caseNode)
        {
            // Writes the node's name, outputs, position and Internal flag (true when any setting
            // differs from its default) into the node's own Settings, then queues that object's
            // CaseNodeSettings; the node's Settings stay changed afterwards.
            caseNode.Settings.NodeId = caseNode.Name;
            caseNode.Settings.TransformationOutputs = caseNode.GetOutputs();
            caseNode.Settings.X = (decimal)caseNode.Position.X;
            caseNode.Settings.Y = (decimal)caseNode.Position.Y;
            caseNode.Settings.Internal = !caseNode.AreAllSettingsDefault();
            caseNodeSettingsList.Add(caseNode.Settings.CaseNodeSettings);
        }

        #endregion

        #region Columns



        public void SyncEntryAndSelector()
        {
            // Marks each selector column whose Name equals an entry output name as Selected; it
            // never clears a selection, and skips the check when the selector has no column list.
            List<string> entryOutputs = new List<string>();
            foreach (Output output in EntryNode.Outputs)
            {
                entryOutputs.Add(output.Name);
            }

            foreach (string entryOutput in entryOutputs)
            {
                if (TransformationsFieldSelectorNode.Columns != null)
                {
                    foreach (ImportedColumnsPostSelector selector in TransformationsFieldSelectorNode.Columns)
                    {
                        if (selector.Name == entryOutput)
                        {
                            selector.Selected = true;
                        }
                    }
                }
            }
        }

        public void GenerateOutputs()
        {
            // Outside the Normal state nothing happens, so selector changes while loading or
            // during a running job do not rebuild outputs or start a preview.
            if (Owner.State == ProjectViewModel.StatesKind.Normal)
            {
                EntryNode.SyncOutputs(TransformationsFieldSelectorNode.Columns);
                generateMatchingColumns();
            }
        }

        private RecordsRange getRecordsRange(int fromRecord, int count, out int totalCount)
        {
            // Page source for the VirtualData built in PreviewTransformation: fetches count
            // records starting at fromRecord and reports the total. Any exception is logged and
            // yields an empty range with a total of 0.
            try
            {
                RecordsRange recordsRange = ServiceDispatcher.DefaultApi.TransformationPreviewGet(ProjectName, Name, fromRecord, count, false);
                totalCount = recordsRange.TotalRecordCount.GetValueOrDefault();
                return recordsRange;
            }
            catch (Exception exception)
            {
                ErrorsLog.AddError(ProjectName, exception);
                totalCount = 0;
                return new RecordsRange(new List<string>(), 0, new List<Item>());
            }
        }


        private void TransformationsFieldColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            // On Add each new column gets the property handler, so later toggles also regenerate
            // outputs; every action, Add or not, regenerates once now.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    (item as ImportedColumnsPostSelector).PropertyChanged += this.TransformationsFieldSelectorNode_PropertyChanged;
                }
            }
            GenerateOutputs();
        }

        /// <summary>
        /// Updates OutputColumns
        /// </summary>
        private void generateMatchingColumns()
        {
            // An empty selector leaves OutputColumns untouched. Otherwise unselected source
            // columns pass through with Name and ColumnName swapped, then a preview runs and every
            // column of the transformed table is appended. E.g. selector columns A (selected) and
            // B (unselected) with preview columns X and Y give B, X, Y.
            if (TransformationsFieldSelectorNode.Columns.Count == 0)
            {
                return;
            }
            List<ImportedColumnsPostSelector> listOfOutputs = new List<ImportedColumnsPostSelector>();

            foreach (ImportedColumnsPostSelector importSelectorItem in TransformationsFieldSelectorNode.Columns)
            {
                if (!importSelectorItem.Selected)
                {
                    listOfOutputs.Add(new ImportedColumnsPostSelector() { ColumnName = importSelectorItem.Name, Name = importSelectorItem.ColumnName, Selected = true });
                }
            }


            try
            {
                // Running the preview here also sends the settings, so output regeneration in the
                // Normal state can post the block to the service. Any exception is swallowed and
                // the columns gathered so far are still synced.
                this.PreviewTransformation(null);

                if (this.TransformedTable != null)
                {
                    for (int c = 0; c < TransformedTable.ColCount; ++c)
                    {
                        string colName = TransformedTable.GetColName(c);
                        listOfOutputs.Add(new ImportedColumnsPostSelector() { ColumnName = colName, Name = colName, Selected = true });
                    }
                }

            }
            catch (Exception)
            {
            }
            ImportedColumnsPostSelectorNode.SyncColumns(listOfOutputs, OutputColumns);
        }

        private void TransformationsFieldSelectorNode_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change of a selector column regenerates outputs, whichever of the two
            // subscriptions delivered it.
            GenerateOutputs();
        }

        public void DatasourceItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only an ImportTableName change from a DatasourceNode is mirrored; it goes through
            // TableName, so it raises changes and saves with delay.
            if (e.PropertyName == "ImportTableName" && sender is DatasourceNode)
            {
                TableName = ((DatasourceNode)sender).ImportTableName;
            }
        }

        #endregion

        #region Commands


        public DelegateCommand UnlockCommand
        {
            get => this.unlockCommand;
            set
            {
                if (object.Equals(this.unlockCommand, value))
                    return;

                this.unlockCommand = value;
                this.OnPropertyChanged("UnlockCommand");
            }
        }

        public virtual void Unlock(object parameter)
        {
            // Unlocking is done by the owner's diagram rather than by setting Locked here; Owner
            // must be set.
            Owner.DiagramSource.UnlockNode(this);
        }

        public DelegateCommand RunTransformationsCommand
        {
            get => this.runTransformationsCommand;
            set
            {
                if (object.Equals(this.runTransformationsCommand, value))
                    return;

                this.runTransformationsCommand = value;
                this.OnPropertyChanged("RunTransformationsCommand");
            }
        }


        private void RunTransformation(object parameter)
        {
            // Refused with an alert while the project is in a transaction. Otherwise names are
            // made unique and settings sent; with at least one connection a job is started, and
            // with none the cancel button is hidden and the table cleared. In both cases listeners
            // and the grid are refreshed at the end.
            if (IsInTransaction())
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Owner = Owner.GuiOwner,
                    Header = Translations.Alert,
                    Content = Translations.ThereIsAlready
                });
                return;
            }
            MakeTransformationOutputNamesUnique();
            List<Connection> connections = SendSettings();
            // Cancel is shown before it is known whether a job starts; the no-connection branch
            // hides it again.
            CancelVisibility = Visibility.Visible;
            if (connections.Count > 0)
            {
                ProgressVisibility = Visibility.Visible;
                try
                {
                    // The state is set to InTransaction before the start call so other run or
                    // preview requests are blocked. It is rolled back to Normal, with the count,
                    // progress and cancel set here, only when the service throws.
                    Owner.State = ProjectViewModel.StatesKind.InTransaction;
                    ActiveJobsCount++;
                    // By now the state is InTransaction, so the SendSettings inside this save
                    // builds lists but posts nothing, and only the position and table name are
                    // saved.
                    SaveSettings();
                    ServiceDispatcher.DefaultApi.TransformationStartPost(ProjectName, Name, JobRunTransformation);
                }
                catch (IO.Swagger.Client.ApiException e)
                {
                    Owner.State = ProjectViewModel.StatesKind.Normal;
                    ActiveJobsCount--;
                    ProgressVisibility = Visibility.Collapsed;
                    CancelVisibility = Visibility.Hidden;
                    ErrorsLog.AddSwaggerError(ProjectName, e);
                }
            }
            else
            {
                CancelVisibility = Visibility.Hidden;
                TransformedTable = null;
            }

            if (OnDataChanged != null)
            {
                // In the no-connection branch the table handed over has just been set to null.
                this.OnDataChanged(this.TransformedTable, "placeholder...");
            }
            this.RaisePropertyChanged("TransformedTable");
            if (this.RadGridView != null)
            {
                // The grid is rebound and scrolled to the first row even though starting a job
                // leaves the table object as it was.
                this.RadGridView.Rebind();
                this.RadGridView.ScrollIndexIntoView(0);
            }

        }

        /// <summary>
        /// Determines if the transformation can be executed. 
        /// </summary>
        /// <returns>The value that describes if the transformation can be executed.</returns>
        private bool CanRunTransformation(object parameter)
        {
            return canRunTransformation;
        }

        public DelegateCommand PreviewTransformationsCommand
        {
            get => this.previewTransformationsCommand;
            set
            {
                if (object.Equals(this.previewTransformationsCommand, value))
                    return;

                this.previewTransformationsCommand = value;
                this.OnPropertyChanged("PreviewTransformationsCommand");
            }
        }

        public string ImportTableName
        {
            get => TableName;
        }

        public virtual ObservableCollection<ImportedColumnsPostSelector> OutputColumns => outputColumns;

        public ObservableCollection<MatchColumnLinkModel> MatchColumnLinks
        {
            get => this.matchColumnLinks;

            private set
            {
                if (object.Equals(this.MatchColumnLinks, value))
                    return;

                this.matchColumnLinks = value;
                this.OnPropertyChanged("MatchColumnLinks");
            }
        }

        private void PreviewTransformation(object parameter)
        {
            // Refused with an alert in a transaction. Selects this block unless one of its nodes
            // already is the selected node, rebinds the grid, makes names unique, saves and sends
            // settings, then builds or refreshes the paged table when there are connections.
            if (IsInTransaction())
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Owner = Owner.GuiOwner,
                    Header = Translations.Alert,
                    Content = Translations.ThereIsAlready
                });
                return;
            }
            bool transIsSelected = false;
            foreach (object node in InternalItems)
            {
                if (node is Node)
                {
                    Node childNode = (Node)node;
                    if (Owner.SelectedNode == childNode)
                    {
                        transIsSelected = true;
                    }
                }
            }
            if (!transIsSelected)
            {
                Owner.SelectedNode = this;
            }

            if (this.RadGridView != null)
                GridHelpers.RebindGrid(this.RadGridView);

            MakeTransformationOutputNamesUnique();
            // SaveSettings itself calls SendSettings when the name ends in a digit, so in the
            // Normal state settings can be posted twice; the count from the call below decides.
            SaveSettings();
            if (SendSettings().Count > 0)
            {
                if (TransformedTable == null)
                {
                    // The table is created once and refreshed on later previews, so the grid keeps
                    // the same data object, and getRecordsRange serves its pages.
                    TransformedTable = new VirtualData(getRecordsRange, 128);
                }
                else
                {
                    TransformedTable.Refresh();
                }
                VirtualTableVisibility = Visibility.Visible;
            }
            else
            {
                TransformedTable = null;
            }

            if (OnDataChanged != null)
            {
                // E.g. a table name "customers" gives the label "customers transformed".
                this.OnDataChanged(this.TransformedTable, $"{TableName} transformed");
            }
            this.RaisePropertyChanged("TransformedTable");
            // InitGrid is given the table even when it is null.
            if (this.RadGridView != null)
                GridHelpers.InitGrid(this.RadGridView, TransformedTable);
        }

        /// <summary>
        /// Determines if the transformation can be previewed. 
        /// </summary>
        /// <returns>The value that describes if the transformation can be previewed.</returns>
        private bool CanPreviewTransformation(object parameter)
        {
            return canPreviewTransformation;
        }

        #endregion

        #region Transformation

        public void UpdateStatus(JobStatus jobStatus)
        {
            // With no wrapper the status is only wrapped and no phase is handled. Otherwise values
            // are copied in and the phase drives the job count. E.g. one started run, count 1: a
            // finished status runs OnJobFinished, which lowers the count to 0, the branch lowers
            // it to -1 and it is then forced to 0; with the count already 0 OnJobFinished is
            // skipped.
            if (this.JobStatusWrapper == null)
            {
                this.JobStatusWrapper = new JobStatusWrapper(jobStatus);
            }
            else
            {

                this.JobStatusWrapper.UpdateValues(jobStatus);

                // Result JSON is taken once. It is nulled after handling, so a re-delivered status
                // object does not decrement the job count a second time. A finished status leaves
                // the count to the finished branch below, so OnJobFinished still runs.
                if (!String.IsNullOrEmpty(jobStatus.ResultJson))
                {
                    this.OnJsonReceived(jobStatus);
                    if (jobStatus.Phase != "finished")
                        this.ActiveJobsCount--;
                    jobStatus.ResultJson = null;
                }

                if (jobStatus.Phase == "finished")
                {
                    // The project returns to Normal before OnJobFinished, so the outputs it
                    // regenerates are allowed to preview and post.
                    Owner.State = ProjectViewModel.StatesKind.Normal;
                    if (ActiveJobsCount > 0)
                    {
                        this.OnJobFinished(jobStatus);
                        this.ActiveJobsCount--;
                    }
                    ActiveJobsCount = 0;
                    // Bound readiness is read again from the service once the count has settled.
                    this.RaisePropertyChanged("IsDataReady");
                }
                else if (jobStatus.Phase == "canceled")
                {
                    // A canceled job returns the project to Normal and zeroes the count without
                    // calling OnJobFinished.
                    Owner.State = ProjectViewModel.StatesKind.Normal;
                    if (ActiveJobsCount > 0)
                    {
                        this.ActiveJobsCount--;
                    }
                    ActiveJobsCount = 0;
                }
            }
        }

        public void OnJsonReceived(JobStatus jobStatus)
        {
        }

        public void OnJobFinished(JobStatus jobStatus)
        {
            // Lowers the count, hides cancel and re-checks readiness, which regenerates outputs
            // when the service reports finished; matching columns are then regenerated once more,
            // so a finished job can trigger two previews.
            this.ActiveJobsCount--;
            this.CancelVisibility = Visibility.Hidden;
            this.DataIsReadyChanged();
            generateMatchingColumns();
        }

        public bool IsInTransaction()
        {
            // False with no owner; only the InTransaction state counts.
            bool ret = false;
            if (Owner != null)
            {
                ret = Owner.State == ProjectViewModel.StatesKind.InTransaction;
            }
            return ret;
        }
        #endregion
        #endregion
    }
}
