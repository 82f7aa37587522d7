// Compile-only stand-in for Telerik UI for WPF: RadWindow, its predefined dialogs and the file
// dialogs, as declarations and plain storage; the stand-in shows no window, so a dialog never
// answers.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Navigation;

namespace Telerik.Windows.Controls.Navigation
{
    public class WindowBase : HeaderedContentControl
    {
        public ContentControl Owner { get; set; }

        public WindowStartupLocation WindowStartupLocation { get; set; }

        public double Left { get; set; }

        public double Top { get; set; }

        public bool? DialogResult { get; set; }

        public void ShowDialog()
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadWindow : WindowBase
    {
        public static void Alert(object content)
        {
        }

        public static void Alert(DialogParameters dialogParameters)
        {
        }

        public static void Confirm(DialogParameters dialogParameters)
        {
        }

        public static void Prompt(DialogParameters dialogParameters)
        {
        }
    }

    public class DialogParameters
    {
        public object Header { get; set; }

        public object Content { get; set; }

        public ContentControl Owner { get; set; }

        /// <summary>
        /// Only stored here and never called. Telerik invokes it once the predefined dialog is
        /// closed.
        /// </summary>
        public EventHandler<WindowClosedEventArgs> Closed { get; set; }
    }

    public class WindowClosedEventArgs : EventArgs
    {
        public bool? DialogResult { get; set; }

        public string PromptResult { get; set; }
    }

    public class FileDialogBase : WindowBase
    {
        public string FileName { get; set; }

        public WindowStartupLocation DialogStartupLocation { get; set; }
    }

    public class RadOpenFileDialog : FileDialogBase
    {
    }

    public class RadSaveFileDialog : FileDialogBase
    {
    }
}
