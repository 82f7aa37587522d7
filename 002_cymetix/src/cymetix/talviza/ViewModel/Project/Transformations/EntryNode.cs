namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using IO.Swagger.Model;

    /// <summary>
    /// The entry of a transformation container: one output for each source column selected in
    /// the container's column selector.
    /// </summary>
    public class EntryNode : TransformationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntryNode"/> class.
        /// </summary>
        /// <param name="name">Node's unique identifier.</param>
        /// <param name="container">Parent container.</param>
        public EntryNode(string name, TransformationContainerItem container) : base(name, container)
        {
        }

        /// <summary>
        /// Restores the saved position and outputs; without saved settings the entry keeps its own.
        /// </summary>
        public void Load(EntryNodeSettings entryNodeSettings)
        {
            if (entryNodeSettings == null)
            {
                return;
            }

            this.Position = new Point((double)entryNodeSettings.X.GetValueOrDefault(), (double)entryNodeSettings.Y.GetValueOrDefault());
            this.IncludeOutputs(entryNodeSettings.TransformationParams.Outputs);
        }

        /// <summary>
        /// Gives the entry one output for each selected column, named as the column.
        /// </summary>
        public void SyncOutputs(ObservableCollection<ImportedColumnsPostSelector> columns)
        {
            List<string> selectedColumns = new List<string>();
            if (columns != null)
            {
                foreach (ImportedColumnsPostSelector column in columns)
                {
                    if (column.Selected)
                    {
                        selectedColumns.Add(column.Name);
                    }
                }
            }

            this.syncOutputs(selectedColumns);
        }

        /// <summary>
        /// The entry runs no job of its own.
        /// </summary>
        public override void OnJobFinished(JobStatus jobStatus)
        {
        }

        /// <summary>
        /// Saves node's settings in the container. Should always be called after any settings change in GUI.
        /// </summary>
        public override void SaveSettings()
        {
            this.Container.SaveWithDelay();
        }
    }
}
