/*
 * Keeps the relative paths of the SVG icons used by the interface, all built from one shared
 * folder prefix.
 */
using cymetix.talviza.ViewModel.Licencing;

namespace cymetix.talviza.ViewModel
{
    public static class ImagePaths
    {
        /// <summary>
        /// This field must stay above the fields that use it, because static readonly initializers
        /// run in text order. If it came after them, it would still be null when they run, and each
        /// path would be just the file name.
        /// </summary>
        private static readonly string folderSvg = "images/svg/icomon/";

        public static readonly string Error = $"{folderSvg}close-round.svg";
        public static readonly string Info = $"{folderSvg}info-circle.svg";
        public static readonly string Refresh = $"{folderSvg}refresh.svg";
        public static readonly string Warning = $"{folderSvg}exclamation-triangle.svg";
        public static readonly string Download = $"{folderSvg}097-download.svg";
        public static readonly string Cancel = $"{folderSvg}270-cancel-circle.svg";
        public static readonly string Search = $"{folderSvg}135-search.svg";
        public static readonly string Preview = $"{folderSvg}207-eye.svg";
    }
}
