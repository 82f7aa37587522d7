// Compile-only stand-in for Telerik UI for WPF: RadGridView as a list box whose rows hold one cell
// per column, with auto-generated columns, and the virtual collection view that loads rows on
// demand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Generates a column per property of the first item when ItemsSource changes (raising
    /// AutoGeneratingColumn for each, then DataLoaded) and shows each row as its cells in display
    /// order; the stand-in shows no column headers or footers.
    /// </summary>
    public class RadGridView : ListBox
    {
        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

        public bool AutoGenerateColumns { get; set; } = true;

        public GridViewColumn CurrentColumn { get; set; }

        public bool ShowColumnFooters { get; set; }

        public int LeftFrozenColumnCount { get; set; }

        public event EventHandler<GridViewAutoGeneratingColumnEventArgs> AutoGeneratingColumn;

        public event EventHandler<EventArgs> DataLoaded;

        /// <summary>The stand-in keeps no current cell, so it raises no change of it.</summary>
        public event EventHandler<GridViewCurrentCellChangedEventArgs> CurrentCellChanged;

        /// <summary>The stand-in's cells are their own editors, so it raises no edit events.</summary>
        public event EventHandler<GridViewPreparingCellForEditEventArgs> PreparedCellForEdit;

        /// <summary>Cells write through their bindings at once; nothing is left to commit.</summary>
        public bool CommitEdit()
        {
            return true;
        }

        public void Rebind()
        {
            GenerateColumns();
            Items.Refresh();
        }

        public void ScrollIndexIntoView(int index)
        {
            if (index >= 0 && index < Items.Count)
            {
                ScrollIntoView(Items[index]);
            }
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            GenerateColumns();
            DataLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void GenerateColumns()
        {
            Columns.Clear();
            var first = ItemsSource?.Cast<object>().FirstOrDefault();
            var names = first is IDynamicMetaObjectProvider dynamicItem
                ? dynamicItem.GetMetaObject(System.Linq.Expressions.Expression.Constant(first)).GetDynamicMemberNames()
                : first == null ? Enumerable.Empty<string>() : TypeDescriptor.GetProperties(first).Cast<PropertyDescriptor>().Select(property => property.Name);
            foreach (var name in names.ToList())
            {
                var e = new GridViewAutoGeneratingColumnEventArgs
                {
                    Column = new GridViewDataColumn { Header = name, DataMemberBinding = new Binding(name) },
                };
                AutoGeneratingColumn?.Invoke(this, e);
                if (!e.Cancel)
                {
                    Columns.Add(e.Column);
                }
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewRow();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is GridViewRow;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var row = (GridViewRow)element;
            row.Item = item;
            var cells = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var column in Columns.OrderBy(column => column.DisplayIndex))
            {
                var cell = new GridViewCell { Column = column, Grid = this, DataContext = item, MinWidth = column.MinWidth };
                cell.Content = column.CreateCellElement(cell, item);
                cells.Children.Add(cell);
            }
            row.Content = cells;
        }
    }

    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        /// <summary>A column without a display index is shown after the others.</summary>
        protected override void InsertItem(int index, GridViewColumn item)
        {
            if (item.DisplayIndex < 0)
            {
                item.DisplayIndex = Count;
            }
            base.InsertItem(index, item);
        }

        /// <summary>The column with this unique name, or null.</summary>
        public GridViewColumn this[string uniqueName]
        {
            get { return this.FirstOrDefault(column => column.UniqueName == uniqueName); }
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

    public abstract class GridViewColumn : FrameworkContentElement, INotifyPropertyChanged
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(GridViewColumn));

        private string uniqueName;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object Footer { get; set; }

        public int DisplayIndex { get; set; } = -1;

        /// <summary>Unless set, the path of the bound data member.</summary>
        public string UniqueName
        {
            get { return uniqueName ?? (this as GridViewBoundColumnBase)?.DataMemberBinding?.Path?.Path; }
            set { uniqueName = value; }
        }

        public TextWrapping HeaderTextWrapping { get; set; }

        public double MinWidth { get; set; }

        public bool IsReadOnly { get; set; }

        public GridViewEditTriggers EditTriggers { get; set; } = GridViewEditTriggers.Default;

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return new TextBlock();
        }

        public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            return null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public abstract class GridViewBoundColumnBase : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var element = new TextBlock();
            if (DataMemberBinding != null)
            {
                element.SetBinding(TextBlock.TextProperty, DataMemberBinding);
            }
            return element;
        }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    public class GridViewCheckBoxColumn : GridViewBoundColumnBase
    {
        public bool AutoSelectOnEdit { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var element = new CheckBox { IsEnabled = !IsReadOnly };
            if (DataMemberBinding != null)
            {
                element.SetBinding(CheckBox.IsCheckedProperty, DataMemberBinding);
            }
            return element;
        }
    }

    public class GridViewComboBoxColumn : GridViewBoundColumnBase
    {
        public IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }

        public string SelectedValueMemberPath { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var element = new RadComboBox
            {
                ItemsSource = ItemsSource,
                DisplayMemberPath = DisplayMemberPath,
                SelectedValuePath = SelectedValueMemberPath,
                IsEnabled = !IsReadOnly,
            };
            if (DataMemberBinding != null)
            {
                element.SetBinding(ComboBox.SelectedValueProperty, DataMemberBinding);
            }
            return element;
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    [Flags]
    public enum GridViewEditTriggers
    {
        None = 0,
        CellClick = 1,
        CurrentCellClick = 2,
        F2 = 4,
        TextInput = 8,
        Default = CurrentCellClick | F2 | TextInput
    }

    public class GridViewRow : ListBoxItem
    {
        public object Item { get; set; }

        public Brush SelectedBackground { get; set; }

        public Brush HorizontalGridLinesBrush { get; set; }
    }

    /// <summary>A click makes the cell's column current and its row selected.</summary>
    public class GridViewCell : ContentControl
    {
        internal RadGridView Grid;

        public GridViewColumn Column { get; internal set; }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            Grid.CurrentColumn = Column;
            Grid.SelectedItem = DataContext;
        }
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>A read-only list view over the items of a source.</summary>
    public class QueryableCollectionView : IList, INotifyCollectionChanged
    {
        private readonly List<object> items;

        public QueryableCollectionView(IEnumerable sourceCollection)
        {
            items = sourceCollection.Cast<object>().ToList();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public virtual int Count
        {
            get { return items.Count; }
        }

        public virtual object this[int index]
        {
            get { return items[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly
        {
            get { return true; }
        }

        bool IList.IsFixedSize
        {
            get { return true; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        public virtual int IndexOf(object value)
        {
            return items.IndexOf(value);
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            foreach (var item in this)
            {
                array.SetValue(item, index++);
            }
        }

        int IList.Add(object value) => throw new NotSupportedException();

        void IList.Clear() => throw new NotSupportedException();

        void IList.Insert(int index, object value) => throw new NotSupportedException();

        void IList.Remove(object value) => throw new NotSupportedException();

        void IList.RemoveAt(int index) => throw new NotSupportedException();

        protected void OnCollectionReset()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    /// <summary>
    /// VirtualItemCount items; reading one that is not loaded yet raises ItemsLoading for LoadSize
    /// items from it, whose handler hands them over through Load.
    /// </summary>
    public class VirtualQueryableCollectionView : QueryableCollectionView
    {
        private readonly Dictionary<int, object> loaded = new Dictionary<int, object>();
        private int virtualItemCount;

        public VirtualQueryableCollectionView() : base(new object[0])
        {
        }

        public event EventHandler<VirtualQueryableCollectionViewItemsLoadingEventArgs> ItemsLoading;

        public int LoadSize { get; set; } = 50;

        public int VirtualItemCount
        {
            get { return virtualItemCount; }
            set
            {
                virtualItemCount = value;
                loaded.Clear();
                OnCollectionReset();
            }
        }

        public override int Count
        {
            get { return virtualItemCount; }
        }

        public override object this[int index]
        {
            get
            {
                if (!loaded.TryGetValue(index, out var item))
                {
                    ItemsLoading?.Invoke(this, new VirtualQueryableCollectionViewItemsLoadingEventArgs(index, Math.Min(LoadSize, Count - index)));
                    loaded.TryGetValue(index, out item);
                }
                return item;
            }
            set { throw new NotSupportedException(); }
        }

        public override int IndexOf(object value)
        {
            return loaded.Where(pair => Equals(pair.Value, value)).Select(pair => pair.Key).DefaultIfEmpty(-1).First();
        }

        public void Load(int startIndex, IEnumerable items)
        {
            foreach (var item in items)
            {
                loaded[startIndex++] = item;
            }
        }
    }

    public class VirtualQueryableCollectionView<T> : VirtualQueryableCollectionView
    {
    }

    public class VirtualQueryableCollectionViewItemsLoadingEventArgs : EventArgs
    {
        public VirtualQueryableCollectionViewItemsLoadingEventArgs(int startIndex, int itemCount)
        {
            StartIndex = startIndex;
            ItemCount = itemCount;
        }

        public int StartIndex { get; }

        public int ItemCount { get; }
    }
}
