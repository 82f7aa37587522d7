/*
 * The severity of an ErrorsLog entry: error, warning or info.
 */
namespace cymetix.talviza.ViewModel
{
    public enum ElementKind
    {
        Error,
        Warning,
        Info
    }
}
