// Compile-only stand-in for Telerik UI for WPF: RadDiagram, its shapes and connectors and the
// toolbox, as declarations and plain storage (the stand-in makes no shapes and handles no
// input), and the diagram view-model bases, which keep the nodes and links as the GUI's view
// models need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IShape
    {
        object Content { get; set; }
    }

    public interface IConnection
    {
        IShape Source { get; }

        int ZIndex { get; set; }
    }

    public interface IConnector
    {
        string Name { get; set; }

        Point Offset { get; set; }
    }

    public interface ILink
    {
        object Source { get; }

        object Target { get; }
    }

    public interface IGraphSource
    {
    }

    public enum ManipulationStatus
    {
        Moving,
    }

    public class ConnectorCollection : ObservableCollection<IConnector>
    {
        public IConnector this[string name]
        {
            get { return this.FirstOrDefault(connector => connector.Name == name); }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }
    }

    public class ShapeCollection : Collection<IShape>
    {
    }

    public static class ExtensionUtilities
    {
        public static void RemoveLast<T>(this IList<T> list)
        {
            list.RemoveAt(list.Count - 1);
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadDiagram : Selector
    {
        public static readonly DependencyProperty GraphSourceProperty =
            DependencyProperty.Register("GraphSource", typeof(IGraphSource), typeof(RadDiagram));

        public IGraphSource GraphSource
        {
            get { return (IGraphSource)GetValue(GraphSourceProperty); }
            set { SetValue(GraphSourceProperty, value); }
        }

        public bool IsEditable { get; set; }

        public bool IsSnapToGridEnabled { get; set; }

        public bool IsSnapToItemsEnabled { get; set; }

        public StyleSelector ShapeStyleSelector { get; set; }

        public Style ContainerShapeStyle { get; set; }

        public Style ConnectionStyle { get; set; }

        public ShapeCollection Shapes { get; } = new ShapeCollection();

        /// <summary>
        /// The stub never raises these events, whereas Telerik raises them while a connection is
        /// dragged.
        /// </summary>
        public event EventHandler<ManipulationRoutedEventArgs> ConnectionManipulationStarted;

        public event EventHandler<ManipulationRoutedEventArgs> ConnectionManipulationCompleted;

        /// <summary>
        /// The stub does nothing here, whereas Telerik's AutoFit fits the view to the diagram's
        /// items.
        /// </summary>
        public void AutoFit(Thickness padding, bool useAnimation)
        {
        }

        /// <summary>
        /// The stub returns the point unchanged, whereas Telerik maps it from screen to diagram
        /// coordinates.
        /// </summary>
        public Point GetTransformedPoint(Point point)
        {
            return point;
        }

        /// <summary>
        /// The stub returns an empty string, whereas Telerik's Save returns the diagram serialized
        /// as XML.
        /// </summary>
        public string Save()
        {
            return string.Empty;
        }

        /// <summary>
        /// The stub returns null, whereas Telerik creates a shape container for a bound item.
        /// </summary>
        protected virtual IShape GetShapeContainerForItemOverride(object item)
        {
            return null;
        }

        /// <summary>
        /// The stub always returns false, whereas Telerik treats an item that is already a shape as
        /// its own container.
        /// </summary>
        protected virtual bool IsItemItsOwnShapeContainerOverride(object item)
        {
            return false;
        }
    }

    public class RadDiagramShape : RadDiagramShapeBase
    {
    }

    public class RadDiagramContainerShape : RadDiagramShapeBase
    {
    }

    public class RadDiagramConnection : ContentControl
    {
        public static readonly DependencyProperty SourceConnectorPositionProperty =
            DependencyProperty.Register("SourceConnectorPosition", typeof(string), typeof(RadDiagramConnection));

        public static readonly DependencyProperty TargetConnectorPositionProperty =
            DependencyProperty.Register("TargetConnectorPosition", typeof(string), typeof(RadDiagramConnection));

        public string SourceConnectorPosition
        {
            get { return (string)GetValue(SourceConnectorPositionProperty); }
            set { SetValue(SourceConnectorPositionProperty, value); }
        }

        public string TargetConnectorPosition
        {
            get { return (string)GetValue(TargetConnectorPositionProperty); }
            set { SetValue(TargetConnectorPositionProperty, value); }
        }
    }
}

namespace Telerik.Windows.Controls.Diagrams
{
    public abstract class RadDiagramShapeBase : ContentControl, IShape
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(Point), typeof(RadDiagramShapeBase));

        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public ConnectorCollection Connectors { get; } = new ConnectorCollection();

        public bool UseDefaultConnectors { get; set; }
    }

    public class RadDiagramConnector : Control, IConnector
    {
        public Point Offset { get; set; }
    }

    public class ManipulationRoutedEventArgs : RadRoutedEventArgs
    {
        public IConnection Connection { get; set; }

        public IConnector Connector { get; set; }

        public IShape Shape { get; set; }

        public ManipulationStatus ManipulationStatus { get; set; }
    }
}

namespace Telerik.Windows.Controls.Diagrams.Extensions
{
    public class GalleryItem : ViewModelBase
    {
        public GalleryItem(string header, RadDiagramShapeBase shape, string type)
        {
            Header = header;
            Shape = shape;
            ItemType = type;
        }

        public string Header { get; set; }

        public RadDiagramShapeBase Shape { get; set; }

        public string ItemType { get; set; }
    }

    public class Gallery : ViewModelBase
    {
        public string Header { get; set; }

        public ObservableCollection<GalleryItem> Items { get; } = new ObservableCollection<GalleryItem>();
    }

    public class RadDiagramToolbox : ItemsControl
    {
    }

    public class RadDiagramToolboxItem : ContentControl
    {
    }

    public class RadDiagramNavigationPane : Control
    {
        public RadDiagram Diagram { get; set; }
    }
}

namespace Telerik.Windows.Controls.Diagrams.Extensions.ViewModels
{
    public class ItemViewModelBase : ViewModelBase
    {
        private Point position;

        public Point Position
        {
            get { return position; }
            set
            {
                position = value;
                OnPropertyChanged("Position");
            }
        }

        public object Content { get; set; }
    }

    public class NodeViewModelBase : ItemViewModelBase
    {
        public double Width { get; set; }

        public double Height { get; set; }
    }

    public class LinkViewModelBase<T> : ItemViewModelBase, ILink where T : NodeViewModelBase
    {
        public LinkViewModelBase()
        {
        }

        public LinkViewModelBase(T source, T target)
        {
            Source = source;
            Target = target;
        }

        public T Source { get; set; }

        public T Target { get; set; }

        object ILink.Source
        {
            get { return Source; }
        }

        object ILink.Target
        {
            get { return Target; }
        }
    }

    public class ContainerNodeViewModelBase<TItem> : NodeViewModelBase
    {
        public ObservableCollection<TItem> InternalItems { get; } = new ObservableCollection<TItem>();

        public virtual bool AddItem(object item)
        {
            InternalItems.Add((TItem)item);
            return true;
        }

        public virtual bool RemoveItem(object item)
        {
            return InternalItems.Remove((TItem)item);
        }
    }

    public class GraphSourceBase<TNode, TLink> : ViewModelBase, IGraphSource where TLink : ILink
    {
        public ObservableCollection<TNode> InternalItems { get; } = new ObservableCollection<TNode>();

        public ObservableCollection<TLink> InternalLinks { get; } = new ObservableCollection<TLink>();

        public IEnumerable Items
        {
            get { return InternalItems; }
        }

        public IEnumerable<ILink> Links
        {
            get { return InternalLinks.Cast<ILink>(); }
        }

        public virtual void AddNode(TNode node)
        {
            InternalItems.Add(node);
        }

        public virtual void AddLink(TLink link)
        {
            InternalLinks.Add(link);
        }

        public virtual bool RemoveItem(TNode node)
        {
            return InternalItems.Remove(node);
        }

        public virtual bool RemoveLink(TLink link)
        {
            return InternalLinks.Remove(link);
        }
    }

    public class ObservableGraphSourceBase<TNode, TLink> : GraphSourceBase<TNode, TLink> where TLink : ILink
    {
    }
}
