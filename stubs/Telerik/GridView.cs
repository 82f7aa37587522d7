// Compile-only stand-in for Telerik UI for WPF: RadGridView with its columns, rows and cells, and
// the collection views it shows, as declarations and plain storage; the stand-in generates no
// columns, builds no rows and loads no pages.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : ListBox
    {
        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

        public bool AutoGenerateColumns { get; set; }

        public GridViewColumn CurrentColumn { get; set; }

        public bool ShowColumnFooters { get; set; }

        public int LeftFrozenColumnCount { get; set; }

        /// <summary>
        /// None of these four events is ever raised here. Telerik raises them as the grid generates
        /// columns, loads data, moves the current cell and prepares a cell for editing.
        /// </summary>
        public event EventHandler<GridViewAutoGeneratingColumnEventArgs> AutoGeneratingColumn;

        public event EventHandler<EventArgs> DataLoaded;

        public event EventHandler<GridViewCurrentCellChangedEventArgs> CurrentCellChanged;

        public event EventHandler<GridViewPreparingCellForEditEventArgs> PreparedCellForEdit;

        /// <summary>
        /// Always false here and commits nothing. Telerik's CommitEdit commits the pending cell
        /// edit and reports whether it succeeded.
        /// </summary>
        public bool CommitEdit()
        {
            return false;
        }

        /// <summary>
        /// Does nothing here. Telerik's Rebind refreshes the grid from its items source.
        /// </summary>
        public void Rebind()
        {
        }

        public void ScrollIndexIntoView(int index)
        {
        }
    }

    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        /// <summary>
        /// Always null here. Telerik's indexer finds the column whose UniqueName matches.
        /// </summary>
        public GridViewColumn this[string uniqueName]
        {
            get { return null; }
        }
    }

    public class GridViewAutoGeneratingColumnEventArgs : CancelEventArgs
    {
        public GridViewColumn Column { get; set; }
    }

    public class GridViewCurrentCellChangedEventArgs : EventArgs
    {
        public GridViewCell NewCell { get; set; }
    }

    public class GridViewPreparingCellForEditEventArgs : EventArgs
    {
        public GridViewColumn Column { get; set; }

        public FrameworkElement EditingElement { get; set; }
    }

    public abstract class GridViewColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(GridViewColumn));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object Footer { get; set; }

        public int DisplayIndex { get; set; }

        public string UniqueName { get; set; }

        public TextWrapping HeaderTextWrapping { get; set; }

        public double MinWidth { get; set; }

        public bool IsReadOnly { get; set; }

        public GridViewEditTriggers EditTriggers { get; set; }

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return null;
        }

        public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            return null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
        }
    }

    public abstract class GridViewBoundColumnBase : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    public class GridViewCheckBoxColumn : GridViewBoundColumnBase
    {
        public bool AutoSelectOnEdit { get; set; }
    }

    public class GridViewComboBoxColumn : GridViewBoundColumnBase
    {
        public IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }

        public string SelectedValueMemberPath { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewEditTriggers
    {
        CellClick,
    }

    public class GridViewRow : ListBoxItem
    {
        public object Item { get; set; }

        public Brush SelectedBackground { get; set; }

        public Brush HorizontalGridLinesBrush { get; set; }
    }

    public class GridViewCell : ContentControl
    {
        public GridViewColumn Column { get; set; }
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>A view of no items; a virtual view counts VirtualItemCount.</summary>
    public class QueryableCollectionView : IEnumerable
    {
        public virtual int Count
        {
            get { return 0; }
        }

        public IEnumerator GetEnumerator()
        {
            return Enumerable.Empty<object>().GetEnumerator();
        }
    }

    /// <summary>Keeps its settings; it raises no ItemsLoading and keeps no loaded items.</summary>
    public class VirtualQueryableCollectionView : QueryableCollectionView
    {
        public event EventHandler<VirtualQueryableCollectionViewItemsLoadingEventArgs> ItemsLoading;

        public int LoadSize { get; set; }

        public int VirtualItemCount { get; set; }

        public override int Count
        {
            get { return VirtualItemCount; }
        }

        public void Load(int startIndex, IEnumerable items)
        {
        }
    }

    public class VirtualQueryableCollectionView<T> : VirtualQueryableCollectionView
    {
    }

    public class VirtualQueryableCollectionViewItemsLoadingEventArgs : EventArgs
    {
        public int StartIndex { get; set; }

        public int ItemCount { get; set; }
    }
}
