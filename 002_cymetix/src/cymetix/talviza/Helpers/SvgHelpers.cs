using System.Windows;
using System.Windows.Media;

namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// Icons as DrawingImages. The SVG art is not part of this repository, so every icon is the
    /// same blank placeholder of icon size.
    /// </summary>
    public static class SvgHelpers
    {
        /// <summary>
        /// A transparent 16 x 16 image, frozen so that any thread and any number of controls can
        /// share it.
        /// </summary>
        public static DrawingImage Placeholder { get; } = createPlaceholder();

        /// <summary>
        /// The name of the icon, which is also the header of its toolbox item.
        /// </summary>
        public static string GetSvgName(SvgImageKind kind)
        {
            return kind.ToString();
        }

        /// <summary>
        /// The icon drawn in the given colour; the blank placeholder has nothing to colour.
        /// </summary>
        public static DrawingImage GetDrawingImage(SvgImageKind kind, Color color)
        {
            return Placeholder;
        }

        /// <summary>
        /// The icon in the theme's image colour (ThemesViewModel.GetImageBrush).
        /// </summary>
        public static ImageSource GetDrawingImageInThemesColor(SvgImageKind kind)
        {
            return Placeholder;
        }

        static DrawingImage createPlaceholder()
        {
            DrawingImage image = new DrawingImage(new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, 16, 16))));
            image.Freeze();
            return image;
        }
    }
}
