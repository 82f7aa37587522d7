namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using System.Collections.Generic;
    using cymetix.talviza.Helpers;
    using IO.Swagger.Model;

    /// <summary>
    /// TransformationItem in a TransformationContainerItem joining the values of its inputs, in
    /// input order and separated by Separator, into its one output.
    /// </summary>
    public class MergeNode : TransformationItem
    {
        private int inputCount = 0;

        private string separator = " ";

        /// <summary>
        /// Initializes a new instance of the <see cref="MergeNode"/> class.
        /// </summary>
        /// <param name="inputCount">Number of inputs for this node.</param>
        /// <param name="name">Node's unique identifier.</param>
        /// <param name="container">Parent container.</param>
        public MergeNode(int inputCount, string name, TransformationContainerItem container) : base(name, container)
        {
            this.Height = 65;
            this.InputCount = inputCount;
            this.initImage(SvgImageKind.Merge);
            this.syncOutputs(new List<string> { "out" });
        }

        /// <summary>
        /// Gets or sets the number of inputs ("in1" to "inN").
        /// </summary>
        public int InputCount
        {
            get
            {
                return this.inputCount;
            }

            set
            {
                if (value == this.inputCount)
                {
                    return;
                }

                this.inputCount = value;
                this.OnPropertyChanged("InputCount");
                this.syncInputs(this.inputCount);
                this.SaveSettings();
            }
        }

        /// <summary>
        /// Gets or sets the text put between two joined values.
        /// </summary>
        public string Separator
        {
            get
            {
                return this.separator;
            }

            set
            {
                if (string.Equals(this.separator, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.separator = value;
                this.OnPropertyChanged("Separator");
                this.SaveSettings();
            }
        }

        /// <summary>
        /// The join runs in the service's transformation job.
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
