/*
 * Generates diagram connectors for shapes and keeps them placed next to the input and output text
 * elements of each transformation shape. Setting the Connectors attached property on a
 * RadDiagramShape builds its first connectors and hooks SizeChanged. Each later size change
 * re-measures every InOut-bound TextBlock and TextBox. From those it places and adds connectors,
 * drops connectors that no longer have a text element, and resizes the shape. It then asks the
 * project's diagram source to clean up connections and names. Shape_Loaded, hooked from the size
 * handler, adds the loaded connections once every transformation shape in a loading project is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;
using cymetix.talviza.Helpers;
using cymetix.talviza.ViewModel.Project.Transformations;
using System.Windows.Controls;
using cymetix.talviza.ViewModel.Project;

namespace cymetix.talviza.ViewModel.Connectors
{
    public static class AttachedProperties
    {
        /// <summary>
        /// Attached property holding connector descriptions; the change callback only acts when it
        /// is set on a RadDiagramShape with a non-null collection.
        /// </summary>
        public static readonly DependencyProperty ConnectorsProperty =
            DependencyProperty.RegisterAttached("Connectors", typeof(IEnumerable<ConnectorProxy>),
                typeof(AttachedProperties), new PropertyMetadata(null, OnConnectorsChanged));

        public static IEnumerable<ConnectorProxy> GetConnectors(DependencyObject obj)
        {
            return (IEnumerable<ConnectorProxy>)obj.GetValue(ConnectorsProperty);
        }

        public static void SetConnectors(DependencyObject obj, IEnumerable<ConnectorProxy> value)
        {
            obj.SetValue(ConnectorsProperty, value);
        }

        public static RadDiagram Diagram { get; set; }

        /// <summary>
        /// Builds one RadDiagramConnector per proxy and turns off the default connectors so only
        /// these appear; it does not remove connectors added by earlier assignments.
        /// </summary>
        private static void OnConnectorsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadDiagramShape shape = d as RadDiagramShape;
            IEnumerable<ConnectorProxy> connectors = e.NewValue as IEnumerable<ConnectorProxy>;

            if (shape != null && connectors != null)
            {
                shape.UseDefaultConnectors = false;
                // Later layout work happens in the size handler, because text element positions
                // are only known after the shape has been measured.
                shape.SizeChanged += shape_SizeChanged;
                
                foreach (ConnectorProxy connector in connectors)
                {
                    var diagramConnector = new RadDiagramConnector();

                    diagramConnector.Name = connector.Name;
                    // The proxy's Position becomes the connector Offset unchanged, so it must use
                    // the same shape-relative units that the size handler writes.
                    diagramConnector.Offset = connector.Position;

                    shape.Connectors.Add(diagramConnector);
                }
            }
        }

        /// <summary>
        /// Compares by reference against the Connector of each element's InOut data context;
        /// elements with another data context never match.
        /// </summary>
        static bool listContainsConnector(List<FrameworkElement> textBlocks, IConnector connector)
        {
            bool ret = false;

            foreach(FrameworkElement el in textBlocks)
            {
                var inout = el.DataContext as InOut;

                if(inout != null && inout.Connector == connector)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns a shape height that leaves one row spacing above and below the spread of rows.
        /// For example, min 10, max 70 and count 4 give a spacing of 20, times 5 rows, so 100. A
        /// count of 0 or 1 has no spacing to derive and falls back to 35.
        /// </summary>
        private static double getHeight(double min, double max, int count)
        {
            double ret = 35;
            if (count > 1)
            {
                ret = ((max - min) / (count - 1))
                        * (count + 1);
            }

            return ret;
        }

        private static void shape_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var shape = sender as RadDiagramShape;

            if (shape != null)
            {
                // Removing before adding keeps a single Loaded subscription although SizeChanged
                // fires many times.
                shape.Loaded -= Shape_Loaded;
                shape.Loaded += Shape_Loaded;

                if (shape.DataContext is TransformationItem)
                {
                    List<FrameworkElement> textBlocks = new List<FrameworkElement>();

                    // TextBlocks and TextBoxes are merged into one list, so read-only and editable
                    // names are laid out the same way.
                    List<TextBlock> bufferTxtBlocks = WpfHelper.FindChildren<TextBlock>(shape);
                    List<TextBox> bufferTxtBoxes = WpfHelper.FindChildren<TextBox>(shape);

                    foreach (TextBlock txt in bufferTxtBlocks)
                    {
                        textBlocks.Add(txt);
                    }

                    foreach(TextBox txt in bufferTxtBoxes)
                    {
                        textBlocks.Add(txt);
                    }

                    // Start values make the first position seen become both min and max; a side
                    // with no entries keeps them but is only passed on when its count is at least
                    // the other side's.
                    double minInput = Double.MaxValue;
                    double minOutput = Double.MaxValue;
                    double maxInput = Double.MinValue;
                    double maxOutput = Double.MinValue;
                    int countInput = 0;
                    int countOutput = 0;
                    bool isConnectorRemoved = false;
                    double width = 0;
                    
                    foreach (FrameworkElement textBlock in textBlocks)
                    {
                        if(textBlock.DataContext is InOut inout)
                        {
                            Point position = textBlock.TranslatePoint(new Point(0, 0), shape);

                            if (inout != null)
                            {
                                double xOffset, xPosition;
                                double offset = 3;

                                double outputRightEdge = 0;

                                if (inout is Input)
                                {
                                    // Inputs sit 4.5 px left of their text, and outputs 3 px right
                                    // of their text's right edge. X and Y are divided by the
                                    // shape's actual size, giving fractions of it, so the
                                    // connector follows the shape when it is resized.
                                    xOffset = position.X - offset * 1.5;
                                    xPosition = xOffset / shape.ActualWidth;
                                }
                                else
                                {
                                    // The fraction of the shape width used by this output's text
                                    // plus half the gap; inputs leave it at 0, so only outputs set
                                    // the width.
                                    outputRightEdge = (position.X + textBlock.ActualWidth + offset / 2) / shape.ActualWidth;
                                    xOffset = position.X + textBlock.ActualWidth + offset;
                                    xPosition = xOffset / shape.ActualWidth;

                                }

                                // Y is the text element's vertical centre, so the connector lines
                                // up with the middle of its row.
                                Point connectorOffset = new Point(
                                    xPosition,
                                    (position.Y + textBlock.ActualHeight / 2) / shape.ActualHeight
                                    );

                                width = Math.Max(width, outputRightEdge);

                                if (inout is Input)
                                {
                                    countInput++;

                                    if (position.Y < minInput)
                                    {
                                        minInput = position.Y;
                                    }
                                    if (position.Y > maxInput)
                                    {
                                        maxInput = position.Y;
                                    }
                                }
                                else
                                {
                                    countOutput++;
                                    if (position.Y < minOutput)
                                    {
                                        minOutput = position.Y;
                                    }
                                    if (position.Y > maxOutput)
                                    {
                                        maxOutput = position.Y;
                                    }
                                }

                                // A connector is created once per InOut and reused; later passes
                                // only move it.
                                if (inout.Connector == null)
                                {
                                    var name = TransformationItem.GetConnectorValidName(inout.Name);

                                    inout.Connector = new RadDiagramConnector()
                                    {
                                        Name = name,
                                        Offset = connectorOffset
                                    };
                                }

                                // Checks both the instance and its name, so a connector already on
                                // the shape under the same name is not added twice.
                                if (!shape.Connectors.Contains(inout.Connector) && !shape.Connectors.Contains(inout.Connector.Name))
                                {
                                    shape.Connectors.Add(inout.Connector);
                                }

                                inout.Connector.Offset = connectorOffset;
                            }
                        }

                    }

                    // Scales the width by the largest output edge fraction, plus 2 px. For
                    // example, width 200 with an edge at 0.6 becomes 122.
                    if(shape.Width != 0 && Math.Abs(shape.Width * width / shape.Width) > 0.05)
                    {
                        shape.Width = shape.Width * width;
                        shape.Width += 2;
                    }
                    // Walking backwards keeps the indices of connectors not yet visited valid
                    // while items are removed.
                    for (int i = shape.Connectors.Count - 1; i >= 0; i--)
                    {
                        if (!listContainsConnector(textBlocks, shape.Connectors[i]))
                        {
                            shape.Connectors.RemoveAt(i);
                            isConnectorRemoved = true;
                        }
                    }

                    // Height follows the side with more rows; on a tie the inputs are used.
                    if(countInput >= countOutput)
                    {
                        AssignHeightIfNeeded(shape, minInput, maxInput, countInput);
                    }
                    else
                    {
                        AssignHeightIfNeeded(shape, minOutput, maxOutput, countOutput);
                    }

                    RadDiagram diag = WpfHelper.FindAncestorOrSelf<RadDiagram>(shape);
                    if (diag != null)
                    {
                        if (diag.DataContext is ProjectViewModel pvm)
                        {
                            var graphSource = pvm.DiagramSource;
                            if (graphSource != null)
                            {
                                // Connections to removed connectors are only cleaned up when
                                // something was actually removed; name uniqueness and connector
                                // sync run on every pass.
                                if (isConnectorRemoved)
                                {
                                    graphSource.RemoveUnallowedConnectionsAndCheckLockOnProfilers();
                                }

                                graphSource.MakeTransformationOutputNamesUnique();
                                graphSource.SyncInternalConnectors();
                            }
                        }
                    }
                }
            }
        }

        private static void AssignHeightIfNeeded(RadDiagramShape shape, double min, double max, int count)
        {
            double height = getHeight(min, max, count);

            // The 0.1 tolerance stops rounding differences from setting Height again, since each
            // change raises SizeChanged again.
            if (Math.Abs(shape.Height - height) > 0.1)
            {
                shape.Height = height;
            }
        }

        /// <summary>
        /// Adds the loaded connections once, while the project is still loading, only after every
        /// transformation shape in the diagram reports loaded and the shape count matches the item
        /// count.
        /// </summary>
        private static void Shape_Loaded(object sender, RoutedEventArgs e)
        {
            RadDiagram diagram = WpfHelper.FindAncestorOrSelf<RadDiagram>(sender as RadDiagramShape);
            
            if (diagram.DataContext is ProjectViewModel pvm)
            {
                if (pvm.State == ProjectViewModel.StatesKind.Loading)
                {
                    bool areAllLoaded = true;

                    // Matching item and shape counts means every item already has a shape before
                    // any IsLoaded check is trusted.
                    if (pvm.DiagramSource.InternalItems.Count == diagram.Shapes.Count && diagram != null)
                    {
                        foreach (var shape in diagram.Shapes)
                        {
                            // Only transformation shapes are awaited; shapes bound to other data
                            // do not block the connection step.
                            if (shape is RadDiagramShape diagramShape && diagramShape.DataContext is TransformationItem && !diagramShape.IsLoaded)
                            {
                                areAllLoaded = false;
                                break;
                            }
                        }

                        if (areAllLoaded)
                        {
                            pvm.TryToAddLoadedConnectionIfConnectorsExist();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plain name and position pair that the Connectors attached property turns into a diagram
    /// connector.
    /// </summary>
    public class ConnectorProxy
    {
        public string Name { get; set; }
        public Point Position { get; set; }
    }
}
