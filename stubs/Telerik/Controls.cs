// Compile-only stand-in for Telerik UI for WPF: the view-model base, the command, the theme and
// localization types, the plain controls the GUI uses, each on the WPF control it stands for, and
// the drag-and-drop manager's drag-initialize hook. The view-model base and the command work as
// the GUI's view models need; the rest holds only declarations and plain storage.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }
}

namespace Telerik.Windows.DragDrop
{
    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public sealed class DragInitializeEventArgs : RadRoutedEventArgs
    {
        public object Data { get; set; }
    }

    /// <summary>The stand-in starts no drag: adding a handler does nothing.</summary>
    public static class DragDropManager
    {
        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler, bool handledEventsToo)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            OnPropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }
    }

    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public DelegateCommand(Action<object> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }

        public void InvalidateCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class Theme
    {
    }

    public class Windows8Theme : Theme
    {
    }

    public class Expression_DarkTheme : Theme
    {
    }

    /// <summary>The stand-in has no themes: setting one does nothing.</summary>
    public static class StyleManager
    {
        public static void SetTheme(DependencyObject element, Theme value)
        {
        }
    }

    /// <summary>The stand-in holds no localized strings: a key without an override gives null.</summary>
    public class LocalizationManager
    {
        public static LocalizationManager Manager { get; set; }

        public virtual string GetStringOverride(string key)
        {
            return null;
        }
    }

    /// <summary>The stand-in searches no visual tree: it finds no children.</summary>
    public static class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            return Enumerable.Empty<T>();
        }
    }

    public class RadButton : Button
    {
    }

    public class RadHyperlinkButton : Button
    {
    }

    public class RadProgressBar : ProgressBar
    {
    }

    public class RadComboBox : ComboBox
    {
    }

    public class RadComboBoxItem : ComboBoxItem
    {
    }

    public class RadTabControl : System.Windows.Controls.TabControl
    {
        public Brush HeaderBackground { get; set; }

        public bool IsContentPreserved { get; set; }
    }

    public class RadTabItem : TabItem
    {
    }

    /// <summary>Holds a data bar's settings; the stand-in draws no bar.</summary>
    public class RadDataBar : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(RadDataBar));

        public Brush ValueBrush { get; set; }

        public Visibility LabelVisibility { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public string LabelFormat { get; set; }

        public DataBars.LabelPosition LabelPosition { get; set; }
    }
}

namespace Telerik.Windows.Controls.DataBars
{
    public enum LabelPosition
    {
        Left,
    }
}

namespace Telerik.Windows.Controls.TabControl
{
    public class TabStripPanel : Panel
    {
    }
}
