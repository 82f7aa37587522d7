namespace cymetix.talviza.ViewModel.Project.Transformations
{
    /// <summary>
    /// An input of a transformation part, e.g. "in" or "in1".
    /// </summary>
    public class Input : InOut
    {
        public Input(string name) : base(name)
        {
        }
    }
}
