// Compile-only stand-in for Telerik UI for WPF: RadWindow, its predefined dialogs and the file
// dialogs, shown as plain modal WPF windows.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Navigation;

namespace Telerik.Windows.Controls.Navigation
{
    /// <summary>Shows its content in a plain modal window.</summary>
    public class WindowBase : HeaderedContentControl
    {
        private Window host;

        public ContentControl Owner { get; set; }

        public WindowStartupLocation WindowStartupLocation { get; set; }

        public double Left { get; set; } = double.NaN;

        public double Top { get; set; } = double.NaN;

        public bool? DialogResult { get; set; }

        public virtual void ShowDialog()
        {
            host = new Window
            {
                Title = Convert.ToString(Header),
                Content = this,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation,
                Left = Left,
                Top = Top,
                Owner = Owner == null ? null : Window.GetWindow(Owner),
            };
            host.ShowDialog();
            host.Content = null;
            host = null;
        }

        public void Close()
        {
            host?.Close();
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadWindow : WindowBase
    {
        public static void Alert(object content)
        {
            Alert(new DialogParameters { Content = content });
        }

        public static void Alert(DialogParameters dialogParameters)
        {
            ShowPredefined(dialogParameters, false, false);
        }

        public static void Confirm(DialogParameters dialogParameters)
        {
            ShowPredefined(dialogParameters, true, false);
        }

        public static void Prompt(DialogParameters dialogParameters)
        {
            ShowPredefined(dialogParameters, true, true);
        }

        /// <summary>
        /// Shows the content with OK (and Cancel, and a text box for a prompt), then raises Closed
        /// before it returns.
        /// </summary>
        private static void ShowPredefined(DialogParameters dialogParameters, bool canCancel, bool isPrompt)
        {
            var window = new RadWindow
            {
                Header = dialogParameters.Header,
                Owner = dialogParameters.Owner,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new ContentControl { Content = dialogParameters.Content });
            var promptBox = new TextBox();
            if (isPrompt)
            {
                panel.Children.Add(promptBox);
            }
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            var okButton = new Button { Content = "OK", IsDefault = true, MinWidth = 70, Margin = new Thickness(5) };
            okButton.Click += (sender, e) => { window.DialogResult = true; window.Close(); };
            buttons.Children.Add(okButton);
            if (canCancel)
            {
                var cancelButton = new Button { Content = "Cancel", IsCancel = true, MinWidth = 70, Margin = new Thickness(5) };
                cancelButton.Click += (sender, e) => { window.DialogResult = false; window.Close(); };
                buttons.Children.Add(cancelButton);
            }
            panel.Children.Add(buttons);
            window.Content = panel;
            window.ShowDialog();
            dialogParameters.Closed?.Invoke(window, new WindowClosedEventArgs
            {
                DialogResult = window.DialogResult,
                PromptResult = isPrompt ? promptBox.Text : null,
            });
        }
    }

    public class DialogParameters
    {
        public object Header { get; set; }

        public object Content { get; set; }

        public ContentControl Owner { get; set; }

        public EventHandler<WindowClosedEventArgs> Closed { get; set; }
    }

    public class WindowClosedEventArgs : EventArgs
    {
        public bool? DialogResult { get; set; }

        public string PromptResult { get; set; }
    }

    /// <summary>Picks a file through WPF's own file dialog.</summary>
    public abstract class FileDialogBase : WindowBase
    {
        public string FileName { get; set; }

        public WindowStartupLocation DialogStartupLocation { get; set; }

        protected abstract Microsoft.Win32.FileDialog CreateDialog();

        /// <summary>Raises Loaded as the dialog opens, then keeps the chosen file in FileName.</summary>
        public override void ShowDialog()
        {
            RaiseEvent(new RoutedEventArgs(LoadedEvent, this));
            var dialog = CreateDialog();
            dialog.FileName = FileName;
            var owner = Owner == null ? null : Window.GetWindow(Owner);
            DialogResult = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
            if (DialogResult == true)
            {
                FileName = dialog.FileName;
            }
        }
    }

    public class RadOpenFileDialog : FileDialogBase
    {
        protected override Microsoft.Win32.FileDialog CreateDialog()
        {
            return new Microsoft.Win32.OpenFileDialog();
        }
    }

    public class RadSaveFileDialog : FileDialogBase
    {
        protected override Microsoft.Win32.FileDialog CreateDialog()
        {
            return new Microsoft.Win32.SaveFileDialog();
        }
    }
}
