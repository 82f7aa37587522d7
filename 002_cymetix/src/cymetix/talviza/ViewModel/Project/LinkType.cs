/*
 * The direction of a link; only left to right is defined.
 */
namespace cymetix.talviza.ViewModel.Project
{
    public enum LinkType
    {
        LeftToRight
    }
}
