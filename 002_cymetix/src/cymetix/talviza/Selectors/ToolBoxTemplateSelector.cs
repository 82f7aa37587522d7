/*
 * Chooses the toolbox template for a gallery item: "Glyph" items get the text template, every
 * other gallery item gets the geometry template, and non-gallery items go to the base selector.
 */
using Telerik.Windows.Controls.Diagrams.Extensions;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.Selectors
{
    public class ToolBoxTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GeometryShapeTemplate { get; set; }
        public DataTemplate TextShapeTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            GalleryItem shapeVM = item as GalleryItem;
            if (shapeVM == null)
            {
                return base.SelectTemplate(item, container);
            }

            return shapeVM.ItemType != "Glyph" ? GeometryShapeTemplate : TextShapeTemplate;
        }
    }
}
