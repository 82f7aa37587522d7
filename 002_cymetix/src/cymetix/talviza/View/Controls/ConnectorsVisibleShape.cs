using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.Controls
{
    /// <summary>
    /// A shape that always draws its connectors, not only while the mouse is over it. A connector
    /// offset is a fraction of the shape size, so (1, 0.5) is drawn at the middle of the right edge.
    /// </summary>
    public class ConnectorsVisibleShape : RadDiagramShape
    {
        public ConnectorsVisibleShape()
        {
            Connectors.CollectionChanged += (sender, e) => InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var pen = new Pen(BorderBrush ?? Brushes.Gray, 1);
            foreach (var connector in Connectors)
            {
                var center = new Point(connector.Offset.X * ActualWidth, connector.Offset.Y * ActualHeight);
                drawingContext.DrawEllipse(Background ?? Brushes.White, pen, center, 3, 3);
            }
        }
    }
}
