namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using System.Collections.Generic;
    using cymetix.talviza.Helpers;
    using IO.Swagger.Model;

    /// <summary>
    /// TransformationItem in a TransformationContainerItem splitting a person's name into its
    /// parts, one output each.
    /// </summary>
    public class PersonNode : TransformationItem
    {
        /// <summary>
        /// The parts of a name the node gives, in output order.
        /// </summary>
        private static readonly List<string> NAME_PARTS = new List<string>
        {
            "type", "given", "common", "first_initial", "goes_by_middle_name", "initials",
            "middle_names", "middle_name", "surnames", "surname", "suffix",
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonNode"/> class.
        /// </summary>
        /// <param name="name">Node's unique identifier.</param>
        /// <param name="container">Parent container.</param>
        public PersonNode(string name, TransformationContainerItem container) : base(name, container)
        {
            this.initImage(SvgImageKind.HumanName);
            this.Inputs.Add(new Input("in"));
            this.syncOutputs(NAME_PARTS);
        }

        /// <summary>
        /// The parsing runs in the service's transformation job.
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
