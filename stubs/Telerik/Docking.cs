// Compile-only stand-in for Telerik UI for WPF: RadDocking with its split containers, pane
// groups (tab controls) and panes (tab items), the panes factory and the layout helper, as
// declarations and plain storage; the stand-in lays out no panes.
using System.Collections;
using System.Collections.Generic;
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
            DependencyProperty.Register("PanesSource", typeof(IEnumerable), typeof(RadDocking));

        public static void SetSerializationTag(DependencyObject element, string value)
        {
            element.SetValue(SerializationTagProperty, value);
        }

        public IEnumerable PanesSource
        {
            get { return (IEnumerable)GetValue(PanesSourceProperty); }
            set { SetValue(PanesSourceProperty, value); }
        }

        public DockingPanesFactory DockingPanesFactory { get; set; }

        public DefaultSaveLoadLayoutHelper CurrentSaveLoadLayoutHelper { get; set; }

        public IGeneratedItemsFactory GeneratedItemsFactory { get; set; }

        public object DocumentHost { get; set; }

        /// <summary>The split containers and pane groups among the items.</summary>
        public IEnumerable<ISplitItem> SplitItems
        {
            get { return Items.OfType<ISplitItem>(); }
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
        Control ISplitItem.Control
        {
            get { return this; }
        }
    }

    public class RadPane : RadTabItem
    {
        public static readonly DependencyProperty IsHiddenProperty =
            DependencyProperty.Register("IsHidden", typeof(bool), typeof(RadPane));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(RadPane));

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

        public bool CanUserClose { get; set; }

        /// <summary>
        /// Does nothing here. Telerik's MakeFloatingDockable moves the pane into a floating window
        /// that can be docked again.
        /// </summary>
        public void MakeFloatingDockable()
        {
        }

        public void MakeFloatingOnly()
        {
        }

        /// <summary>
        /// Does nothing here, so the pane stays where it is. Telerik's RemoveFromParent takes the
        /// pane out of its parent pane group.
        /// </summary>
        public void RemoveFromParent()
        {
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

    public class DockingPanesFactory
    {
        protected virtual void AddPane(RadDocking radDocking, RadPane pane)
        {
        }

        /// <summary>
        /// Always gives null here, whereas Telerik's factory returns a pane for the item.
        /// </summary>
        protected virtual RadPane CreatePaneForItem(object item)
        {
            return null;
        }

        protected virtual void RemovePane(RadPane pane)
        {
        }
    }

    public class DefaultSaveLoadLayoutHelper
    {
        protected virtual void ElementLoadedOverride(string serializationTag, DependencyObject element)
        {
        }
    }
}
