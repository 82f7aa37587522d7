using System.Windows.Media;
using cymetix.talviza.Helpers;

namespace cymetix.talviza.ViewModel
{
    /// <summary>
    /// The icons whose SVG files ImagePaths names. Those files are not part of this repository,
    /// so each icon is the blank placeholder.
    /// </summary>
    public static class Images
    {
        public static ImageSource Error => SvgHelpers.Placeholder;
        public static ImageSource Warning => SvgHelpers.Placeholder;
        public static ImageSource Info => SvgHelpers.Placeholder;
        public static ImageSource Refresh => SvgHelpers.Placeholder;
        public static ImageSource Download => SvgHelpers.Placeholder;
        public static ImageSource Cancel => SvgHelpers.Placeholder;
    }
}
