/*
 * Holds a name and a ToUse flag, with no behavior of its own.
 */
namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class Element
    {
        public string Name { get; set; }
        public bool ToUse { get; set; }
    }
}
