namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using System;

    /// <summary>
    /// An output of a transformation part: its identifier (Name), the column it gives
    /// (ColumnName), whether that column goes on to the result (Include) and, for the parts
    /// other than the case step itself, its own case step (CaseNode).
    /// </summary>
    public class Output : InOut
    {
        private readonly ColumnNameChangedDelegate onColumnNameChanged;

        private readonly TransformationContainerItem container;

        private string columnName;

        private bool include = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="Output"/> class.
        /// </summary>
        /// <param name="columnName">Column the output gives.</param>
        /// <param name="onColumnNameChanged">Told of each rename; when null, the container's
        /// rename handler is told, as the container hands it to every part it holds.</param>
        /// <param name="container">Container of the part.</param>
        /// <param name="outputId">Identifier of the output; without one the column name is the
        /// identifier and the output is that of a case step, which has no case step of its own.</param>
        /// <param name="loaded">True when the output is rebuilt from saved settings.</param>
        public Output(string columnName, ColumnNameChangedDelegate onColumnNameChanged, TransformationContainerItem container, string outputId = null, bool loaded = false)
            : base(outputId ?? columnName)
        {
            this.columnName = columnName;
            this.container = container;
            this.onColumnNameChanged = onColumnNameChanged ?? container.MakeTransformationOutputNamesUnique;
            if (outputId != null)
            {
                this.CaseNode = new CaseNode("case_" + Guid.NewGuid().ToString("N"), container);
            }
        }

        /// <summary>
        /// Tells of a rename of the output's column.
        /// </summary>
        public delegate void ColumnNameChangedDelegate(string oldName, string newName);

        /// <summary>
        /// Gets or sets the column the output gives; each change is told to the rename handler.
        /// </summary>
        public string ColumnName
        {
            get
            {
                return this.columnName;
            }

            set
            {
                if (string.Equals(this.columnName, value, StringComparison.Ordinal))
                {
                    return;
                }

                string oldName = this.columnName;
                this.columnName = value;
                this.OnPropertyChanged("ColumnName");
                this.onColumnNameChanged(oldName, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the column goes on to the result.
        /// </summary>
        public bool Include
        {
            get
            {
                return this.include;
            }

            set
            {
                if (this.include == value)
                {
                    return;
                }

                this.include = value;
                this.OnPropertyChanged("Include");
                this.container.SaveWithDelay();
            }
        }

        /// <summary>
        /// Gets the case step applied to this output; null for the output of a case step.
        /// </summary>
        public CaseNode CaseNode { get; }
    }
}
