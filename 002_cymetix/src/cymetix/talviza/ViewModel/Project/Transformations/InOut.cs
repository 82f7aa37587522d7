namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using Telerik.Windows.Controls;
    using Telerik.Windows.Diagrams.Core;

    /// <summary>
    /// One input or output row of a transformation part; the In/Out text element showing it gets
    /// the connector of the part's shape (see AttachedProperties).
    /// </summary>
    public abstract class InOut : ViewModelBase
    {
        private IConnector connector;

        protected InOut(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets the identifier of the row; its connector and the saved connections use it.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the shape connector of the row; null until the shape is laid out.
        /// </summary>
        public IConnector Connector
        {
            get
            {
                return this.connector;
            }

            set
            {
                if (Equals(this.connector, value))
                {
                    return;
                }

                this.connector = value;
                this.OnPropertyChanged("Connector");
            }
        }
    }
}
