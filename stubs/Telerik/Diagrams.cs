// Compile-only stand-in for Telerik UI for WPF: RadDiagram as a selector of one shape per item of
// its graph source (links are not drawn), the shapes and connectors, the toolbox and the diagram
// view-model bases that keep the nodes and links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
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

        IShape Target { get; }

        int ZIndex { get; set; }
    }

    public interface IConnector
    {
        string Name { get; set; }

        Point Offset { get; set; }
    }

    public interface ILink
    {
        object Source { get; set; }

        object Target { get; set; }
    }

    public interface ILink<T> : ILink
    {
        new T Source { get; set; }

        new T Target { get; set; }
    }

    public interface IGraphSource
    {
        IEnumerable Items { get; }

        IEnumerable<ILink> Links { get; }
    }

    public enum ManipulationStatus
    {
        Attaching,
        Detaching,
        Moving,
        Moved,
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

    public class ShapeCollection : ReadOnlyCollection<IShape>
    {
        public ShapeCollection(IList<IShape> shapes) : base(shapes)
        {
        }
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
    /// <summary>
    /// Shows a shape for each item of GraphSource and selects the item of a clicked shape. It does
    /// not draw links, drag connections, zoom or pan, so the manipulation events are never raised.
    /// </summary>
    public class RadDiagram : Selector
    {
        public static readonly DependencyProperty GraphSourceProperty =
            DependencyProperty.Register("GraphSource", typeof(IGraphSource), typeof(RadDiagram),
                new PropertyMetadata(null, (d, e) => ((RadDiagram)d).ItemsSource = ((IGraphSource)e.NewValue)?.Items));

        private object itemForContainer;

        public IGraphSource GraphSource
        {
            get { return (IGraphSource)GetValue(GraphSourceProperty); }
            set { SetValue(GraphSourceProperty, value); }
        }

        public bool IsEditable { get; set; } = true;

        public bool IsSnapToGridEnabled { get; set; } = true;

        public bool IsSnapToItemsEnabled { get; set; } = true;

        public StyleSelector ShapeStyleSelector
        {
            get { return ItemContainerStyleSelector; }
            set { ItemContainerStyleSelector = value; }
        }

        public ShapeCollection Shapes
        {
            get { return new ShapeCollection(Items.Cast<object>().Select(ItemContainerGenerator.ContainerFromItem).OfType<IShape>().ToList()); }
        }

        public event EventHandler<ManipulationRoutedEventArgs> ConnectionManipulationStarted
        {
            add { }
            remove { }
        }

        public event EventHandler<ManipulationRoutedEventArgs> ConnectionManipulationCompleted
        {
            add { }
            remove { }
        }

        /// <summary>Without zoom there is nothing to fit.</summary>
        public void AutoFit(Thickness padding, bool useAnimation)
        {
        }

        /// <summary>Without zoom or pan a point of the control is a point of the diagram.</summary>
        public Point GetTransformedPoint(Point point)
        {
            return point;
        }

        /// <summary>The items and links, one a line.</summary>
        public string Save()
        {
            var links = GraphSource?.Links ?? Enumerable.Empty<ILink>();
            return string.Join(Environment.NewLine, Items.Cast<object>()
                .Concat(links.Select(link => link.Source + " -> " + link.Target)));
        }

        protected virtual IShape GetShapeContainerForItemOverride(object item)
        {
            return new RadDiagramShape();
        }

        protected virtual bool IsItemItsOwnShapeContainerOverride(object item)
        {
            return item is IShape;
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            itemForContainer = item;
            return IsItemItsOwnShapeContainerOverride(item);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return (DependencyObject)GetShapeContainerForItemOverride(itemForContainer);
        }
    }

    public class RadDiagramShape : RadDiagramShapeBase
    {
    }
}

namespace Telerik.Windows.Controls.Diagrams
{
    /// <summary>A click selects the item of this container in its diagram.</summary>
    public class RadDiagramItem : ContentControl
    {
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (ItemsControl.ItemsControlFromItemContainer(this) is RadDiagram diagram)
            {
                diagram.SelectedItem = diagram.ItemContainerGenerator.ItemFromContainer(this);
            }
        }
    }

    public class RadDiagramShapeBase : RadDiagramItem, IShape
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(Point), typeof(RadDiagramShapeBase));

        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public ConnectorCollection Connectors { get; } = new ConnectorCollection();

        public bool UseDefaultConnectors { get; set; } = true;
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
        public GalleryItem(string header, object shape, string itemType)
        {
            Header = header;
            Shape = shape;
            ItemType = itemType;
        }

        public string Header { get; set; }

        public object Shape { get; set; }

        public string ItemType { get; set; }
    }

    /// <summary>A named group of toolbox items.</summary>
    public class Gallery : ViewModelBase
    {
        public string Header { get; set; }

        public ObservableCollection<GalleryItem> Items { get; } = new ObservableCollection<GalleryItem>();
    }

    /// <summary>Holds a toolbox item per gallery item.</summary>
    public class RadDiagramToolbox : ItemsControl
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadDiagramToolboxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadDiagramToolboxItem;
        }
    }

    /// <summary>Dragged with the left button, it puts itself in the drag data under its type.</summary>
    public class RadDiagramToolboxItem : ContentControl
    {
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragDrop.DoDragDrop(this, new DataObject(typeof(RadDiagramToolboxItem), this), DragDropEffects.Copy);
            }
        }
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
        private object content;

        public Point Position
        {
            get { return position; }
            set
            {
                position = value;
                OnPropertyChanged("Position");
            }
        }

        public object Content
        {
            get { return content; }
            set
            {
                content = value;
                OnPropertyChanged("Content");
            }
        }
    }

    public class NodeViewModelBase : ItemViewModelBase
    {
        private double width;
        private double height;

        public double Width
        {
            get { return width; }
            set
            {
                width = value;
                OnPropertyChanged("Width");
            }
        }

        public double Height
        {
            get { return height; }
            set
            {
                height = value;
                OnPropertyChanged("Height");
            }
        }
    }

    public class LinkViewModelBase<T> : ItemViewModelBase, ILink<T> where T : NodeViewModelBase
    {
        private T source;
        private T target;

        public LinkViewModelBase()
        {
        }

        public LinkViewModelBase(T source, T target)
        {
            this.source = source;
            this.target = target;
        }

        public T Source
        {
            get { return source; }
            set
            {
                source = value;
                OnPropertyChanged("Source");
            }
        }

        public T Target
        {
            get { return target; }
            set
            {
                target = value;
                OnPropertyChanged("Target");
            }
        }

        object ILink.Source
        {
            get { return Source; }
            set { Source = (T)value; }
        }

        object ILink.Target
        {
            get { return Target; }
            set { Target = (T)value; }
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
