using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.View.Controls
{
    class ProjectDiagram : RadDiagram
    {

        public ProjectDiagram()
        {
            // Fitting waits for Loaded, when the diagram's items have been laid out.
            this.Loaded += this.projectDiagram_Loaded;
            this.IsEditable = false;
            // The diagram is read-only, so dragging out a new connection is cancelled as soon as
            // it moves.
            this.ConnectionManipulationStarted += ProjectDiagram_ConnectionManipulationStarted;
            this.IsSnapToGridEnabled = false;
            this.IsSnapToItemsEnabled = false;
        }


        private void ProjectDiagram_ConnectionManipulationStarted(object sender, ManipulationRoutedEventArgs e)
        {
            if (e.ManipulationStatus == ManipulationStatus.Moving)
            {
                // Verhindert den Start eines neuen Connections
                e.Handled = true;
            }
        }


        private void projectDiagram_Loaded(object sender, RoutedEventArgs e)
        {
            Thickness margin = new Thickness(5);
            this.AutoFit(margin, true);
        }

        public ShapeSelector ShapeSelector { get; private set; }

        /// <summary>
        /// Gets the shape container for the specified item.
        /// </summary>
        /// <param name="item">The item for which the shape container is requested.</param>
        /// <returns>
        /// A new <see cref="T:Telerik.Windows.Diagrams.Core.IShape" /> object.
        /// </returns>
        protected override IShape GetShapeContainerForItemOverride(object item)
        {
            // Throws a NullReferenceException if ShapeSelector was never set, since nothing in
            // this class assigns it.
            return ShapeSelector.GetShape(item);
        }


        protected override bool IsItemItsOwnShapeContainerOverride(object item)
        {
            // Items that are already shapes are placed as they are, without a container.
            return item is RadDiagramShapeBase;
        }
    }


}
