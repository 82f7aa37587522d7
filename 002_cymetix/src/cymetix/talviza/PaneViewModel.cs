using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace cymetix.talviza
{
    /// <summary>
    /// One docked pane: a tool pane showing a new ContentType control, or a project document
    /// (IsDocument). Header, IsHidden and IsActive follow the pane through two-way bindings.
    /// </summary>
    public class PaneViewModel : ViewModelBase
    {
        private string header;
        private bool isHidden;
        private bool isActive;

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

        public string Header
        {
            get => header;
            set
            {
                if (header == value)
                    return;
                header = value;
                RaisePropertyChanged("Header");
            }
        }

        public bool IsHidden
        {
            get => isHidden;
            set
            {
                if (isHidden == value)
                    return;
                isHidden = value;
                RaisePropertyChanged("IsHidden");
            }
        }

        public bool IsActive
        {
            get => isActive;
            set
            {
                if (isActive == value)
                    return;
                isActive = value;
                RaisePropertyChanged("IsActive");
            }
        }
    }
}
