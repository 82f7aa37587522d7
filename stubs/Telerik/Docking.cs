// Compile-only stand-in for Telerik UI for WPF: RadDocking with its split containers, pane
// groups (tab controls) and panes (tab items), and the factory that places the panes made for
// the items of PanesSource.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    public class RadDocking : ItemsControl
    {
        public static readonly DependencyProperty SerializationTagProperty =
            DependencyProperty.RegisterAttached("SerializationTag", typeof(string), typeof(RadDocking));

        public static readonly DependencyProperty PanesSourceProperty =
            DependencyProperty.Register("PanesSource", typeof(IEnumerable), typeof(RadDocking), new PropertyMetadata(null, OnPanesSourceChanged));

        private object documentHost;

        static RadDocking()
        {
            ItemsPanelProperty.OverrideMetadata(typeof(RadDocking),
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(DockingPanel)))));
        }

        public static string GetSerializationTag(DependencyObject element)
        {
            return (string)element.GetValue(SerializationTagProperty);
        }

        public static void SetSerializationTag(DependencyObject element, string value)
        {
            element.SetValue(SerializationTagProperty, value);
        }

        public IEnumerable PanesSource
        {
            get { return (IEnumerable)GetValue(PanesSourceProperty); }
            set { SetValue(PanesSourceProperty, value); }
        }

        public DockingPanesFactory DockingPanesFactory { get; set; } = new DockingPanesFactory();

        public DefaultSaveLoadLayoutHelper CurrentSaveLoadLayoutHelper { get; set; }

        public IGeneratedItemsFactory GeneratedItemsFactory { get; set; } = new DefaultGeneratedItemsFactory();

        /// <summary>The split container of the documents; it is shown as one of the items.</summary>
        public object DocumentHost
        {
            get { return documentHost; }
            set
            {
                if (documentHost != null)
                {
                    Items.Remove(documentHost);
                }
                documentHost = value;
                if (value != null)
                {
                    Items.Add(value);
                }
            }
        }

        /// <summary>The split containers and pane groups at any depth.</summary>
        public IEnumerable<ISplitItem> SplitItems
        {
            get { return GetSplitItems(Items); }
        }

        internal static IEnumerable<ISplitItem> GetSplitItems(IEnumerable items)
        {
            foreach (var item in items.OfType<ISplitItem>())
            {
                yield return item;
                if (item is RadSplitContainer container)
                {
                    foreach (var inner in GetSplitItems(container.Items))
                    {
                        yield return inner;
                    }
                }
            }
        }

        private static void OnPanesSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var docking = (RadDocking)d;
            if (e.OldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= docking.OnPanesSourceCollectionChanged;
            }
            if (e.NewValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += docking.OnPanesSourceCollectionChanged;
            }
            docking.AddPanes(e.NewValue as IEnumerable);
        }

        private void OnPanesSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                var panes = SplitItems.OfType<RadPaneGroup>().SelectMany(group => group.Items.OfType<RadPane>()).ToList();
                foreach (var pane in panes.Where(pane => e.OldItems.Contains(pane.DataContext)))
                {
                    DockingPanesFactory.RemovePane(pane);
                }
            }
            AddPanes(e.NewItems);
        }

        private void AddPanes(IEnumerable items)
        {
            foreach (var item in items ?? new object[0])
            {
                DockingPanesFactory.AddPane(this, DockingPanesFactory.CreatePaneForItem(item));
            }
        }
    }

    public class DockingPanel : DockPanel
    {
    }

    public class RadSplitContainer : ItemsControl, ISplitItem
    {
        public DockState InitialPosition { get; set; }

        Control ISplitItem.Control
        {
            get { return this; }
        }
    }

    public class RadPaneGroup : RadTabControl, ISplitItem
    {
        public bool IsContentPreserved { get; set; }

        Control ISplitItem.Control
        {
            get { return this; }
        }
    }

    /// <summary>A tab of its pane group; it is active while selected and collapsed while hidden.</summary>
    public class RadPane : RadTabItem
    {
        public static readonly DependencyProperty IsHiddenProperty =
            DependencyProperty.Register("IsHidden", typeof(bool), typeof(RadPane),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((RadPane)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(RadPane),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public bool CanUserClose { get; set; } = true;

        /// <summary>The stand-in has no floating windows: the pane stays docked.</summary>
        public void MakeFloatingDockable()
        {
        }

        /// <summary>The stand-in has no floating windows: the pane stays docked.</summary>
        public void MakeFloatingOnly()
        {
        }

        public void RemoveFromParent()
        {
            (Parent as ItemsControl)?.Items.Remove(this);
        }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            IsActive = true;
        }

        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);
            IsActive = false;
        }
    }

    public class RadDocumentPane : RadPane
    {
    }
}

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        DockedBottom,
        DockedRight,
        DockedTop,
        FloatingDockable,
        FloatingOnly,
    }

    public interface ISplitItem
    {
        Control Control { get; }
    }

    public interface IGeneratedItemsFactory
    {
        RadSplitContainer CreateSplitContainer();

        RadPaneGroup CreatePaneGroup();
    }

    public class DefaultGeneratedItemsFactory : IGeneratedItemsFactory
    {
        public virtual RadSplitContainer CreateSplitContainer()
        {
            return new RadSplitContainer();
        }

        public virtual RadPaneGroup CreatePaneGroup()
        {
            return new RadPaneGroup();
        }
    }

    public class DockingPanesFactory
    {
        /// <summary>
        /// A document pane goes to the first pane group of the document host; any other pane, or a
        /// document pane without a host group, to a new group in a new split container.
        /// </summary>
        protected internal virtual void AddPane(RadDocking radDocking, RadPane pane)
        {
            var group = pane is RadDocumentPane
                ? RadDocking.GetSplitItems(new[] { radDocking.DocumentHost }).OfType<RadPaneGroup>().FirstOrDefault()
                : null;
            if (group == null)
            {
                var container = radDocking.GeneratedItemsFactory.CreateSplitContainer();
                group = radDocking.GeneratedItemsFactory.CreatePaneGroup();
                container.Items.Add(group);
                radDocking.Items.Add(container);
            }
            group.Items.Add(pane);
        }

        protected internal virtual RadPane CreatePaneForItem(object item)
        {
            return item as RadPane ?? new RadPane { DataContext = item };
        }

        protected internal virtual void RemovePane(RadPane pane)
        {
            pane.RemoveFromParent();
        }
    }

    /// <summary>The stand-in saves and loads no layouts, so ElementLoadedOverride is never reached.</summary>
    public class DefaultSaveLoadLayoutHelper
    {
        protected virtual void ElementLoadedOverride(string serializationTag, DependencyObject element)
        {
        }
    }
}
