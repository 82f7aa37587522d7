using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace cymetix.talviza
{
    /// <summary>
    /// One docked pane: a tool pane showing a new ContentType control, or a project document
    /// (IsDocument). Header, IsHidden and IsActive follow the pane through two-way bindings;
    /// PropertyChanged.Fody raises their changes.
    /// </summary>
    public class PaneViewModel : ViewModelBase
    {
        /// <summary>
        /// contentType needs a public parameterless constructor; null leaves the pane's content to
        /// its template.
        /// </summary>
        public PaneViewModel(Type contentType)
        {
            ContentType = contentType;
        }

        public Type ContentType { get; }

        public DockState InitialPosition { get; set; }

        public bool IsDocument { get; set; }

        public string Header { get; set; }

        public bool IsHidden { get; set; }

        public bool IsActive { get; set; }
    }
}
