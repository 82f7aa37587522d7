namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using System.Collections.Generic;
    using cymetix.talviza.Helpers;
    using IO.Swagger.Model;

    /// <summary>
    /// TransformationItem in a TransformationContainerItem looking the words of its input up in
    /// its rules: phrases of up to MaxWordCount words, split at Separators, at most Limit
    /// results.
    /// </summary>
    public class NomenclatorNode : TransformationItem
    {
        private int maxWordCount = 1;

        private string separators = " ";

        private int limit = 1;

        private NomenclatorRuleList rules = new NomenclatorRuleList(new List<string>());

        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorNode"/> class.
        /// </summary>
        /// <param name="name">Node's unique identifier.</param>
        /// <param name="container">Parent container.</param>
        public NomenclatorNode(string name, TransformationContainerItem container) : base(name, container)
        {
            this.Height = 65;
            this.initImage(SvgImageKind.Nomenclator);
            this.Inputs.Add(new Input("in"));
            this.syncOutputs(new List<string> { "out" });
        }

        public int MaxWordCount
        {
            get
            {
                return this.maxWordCount;
            }

            set
            {
                if (this.maxWordCount == value)
                {
                    return;
                }

                this.maxWordCount = value;
                this.OnPropertyChanged("MaxWordCount");
                this.SaveSettings();
            }
        }

        public string Separators
        {
            get
            {
                return this.separators;
            }

            set
            {
                if (string.Equals(this.separators, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.separators = value;
                this.OnPropertyChanged("Separators");
                this.SaveSettings();
            }
        }

        public int Limit
        {
            get
            {
                return this.limit;
            }

            set
            {
                if (this.limit == value)
                {
                    return;
                }

                this.limit = value;
                this.OnPropertyChanged("Limit");
                this.SaveSettings();
            }
        }

        /// <summary>
        /// Gets or sets the rules; after changing the list inside, call RefreshGrid.
        /// </summary>
        public NomenclatorRuleList Rules
        {
            get
            {
                return this.rules;
            }

            set
            {
                if (Equals(this.rules, value))
                {
                    return;
                }

                this.rules = value;
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Tells the rules view that the rules changed and saves them.
        /// </summary>
        public void RefreshGrid()
        {
            this.OnPropertyChanged("Rules");
            this.SaveSettings();
        }

        /// <summary>
        /// The lookup runs in the service's transformation job.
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
