namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using System;
    using System.Collections.Generic;
    using cymetix.talviza.Helpers;
    using IO.Swagger.Model;

    /// <summary>
    /// TransformationItem in a TransformationContainerItem extracting from its input what Regex
    /// matches: one output per group of the expression ("out1", "out2", ... or the group's
    /// name), or one output "out" for the whole match when it has no group.
    /// </summary>
    public class RegexNode : TransformationItem
    {
        private string regex;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegexNode"/> class.
        /// </summary>
        /// <param name="regex">The regular expression.</param>
        /// <param name="name">Node's unique identifier.</param>
        /// <param name="container">Parent container.</param>
        public RegexNode(string regex, string name, TransformationContainerItem container) : base(name, container)
        {
            this.Height = 65;
            this.initImage(SvgImageKind.Regex);
            this.Inputs.Add(new Input("in"));
            this.Regex = regex;
        }

        /// <summary>
        /// Gets or sets the regular expression; its groups give the outputs. While the text is
        /// not a valid expression the outputs stay as they are.
        /// </summary>
        public string Regex
        {
            get
            {
                return this.regex;
            }

            set
            {
                if (string.Equals(this.regex, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.regex = value;
                this.OnPropertyChanged("Regex");

                List<string> outputIds = new List<string>();
                try
                {
                    foreach (string group in new System.Text.RegularExpressions.Regex(value ?? string.Empty).GetGroupNames())
                    {
                        if (group != "0")
                        {
                            outputIds.Add(char.IsDigit(group[0]) ? "out" + group : group);
                        }
                    }
                }
                catch (ArgumentException)
                {
                    return;
                }

                if (outputIds.Count == 0)
                {
                    outputIds.Add("out");
                }

                this.syncOutputs(outputIds);
                this.SaveSettings();
            }
        }

        /// <summary>
        /// The extraction runs in the service's transformation job.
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
