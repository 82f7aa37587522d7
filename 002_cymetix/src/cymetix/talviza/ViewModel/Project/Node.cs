/*
 * An abstract diagram node that carries an id, a name, a per-session unique identifier, an owner
 * project, an error text and theme-colored images, and saves itself after bursts of changes. The
 * constructor subscribes Node_PropertyChanged to the node's own notifications and wires the
 * RapidChangesAmortizer so that, when a delay ends, the abstract SaveSettings runs in the
 * subclass. Position or owner changes, or any change from a DynamicDataRow sender, restart that
 * delay, but only while an owner exists and its state is not the enum default. SaveWithDelay lets
 * callers start the same deferred save directly.
 */
using System;
using System.ComponentModel;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using cymetix.talviza.Helpers;
using System.Windows.Media;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// Base class for all node of a diagram.
    /// All node will be containned in a Grid/Project
    /// </summary>
    public abstract class Node : NodeViewModelBase, IDbState
    {
        /// <summary>
        /// Each instance gets a fresh GUID string at creation, and only subclasses can replace it.
        /// </summary>
        private string uniqueIdentifier = Guid.NewGuid().ToString();

        protected RapidChangesAmortizer rapidChangesAmortizer;

        private int id;

        private string name;

        private string lastError = "";

        private ProjectViewModel owner;

        private DrawingImage image;

        private DrawingImage lockImage;

        private DrawingImage unlockImage;

        public Node()
        {
            PropertyChanged += Node_PropertyChanged;
            // The amortizer is handed this node, and its end event is what triggers SaveSettings,
            // so saving happens once after a run of rapid Delay calls rather than on each change.
            rapidChangesAmortizer = new RapidChangesAmortizer(this);

            rapidChangesAmortizer.OnAmortizationEnd += SaveSettings;

            // Get UI color
            var c = (ThemesViewModel.GetBackground2ThemeBrush() as SolidColorBrush).Color;

            // The color comes from the Background2 theme brush through an as cast, so that brush
            // must be a SolidColorBrush; otherwise the cast yields null and reading Color throws.
            LockImage = SvgHelpers.GetDrawingImage(SvgImageKind.Lock, c);
            UnlockImage = SvgHelpers.GetDrawingImage(SvgImageKind.Unlocked, c);
        }

        public virtual int Id
        {
            get => id;

            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;
                RaisePropertyChanged("Id");
            }
        }
        public virtual string Name
        {
            get => name;

            set
            {
                if (string.Equals(name, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                RaisePropertyChanged("Name");
            }
        }
        /// <summary>
        /// Project Name which define if the object is linked to the project
        /// </summary>
        public virtual string ProjectName
        {
            get
            {
                // With no owner the project name is the empty string rather than null.
                var res = "";
                if (Owner != null)
                {
                    res = Owner.ProjectName;
                }

                return res;
            }
        }        
        /// <summary>
        /// Unique Id for objet in session
        /// </summary>
        public string UniqueIdentifier
        {
            get => uniqueIdentifier; 
            protected set 
            {
                if (string.Equals(uniqueIdentifier, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                uniqueIdentifier = value;
                RaisePropertyChanged("UniqueIdentifier");
            }
        }
        public string LastError { 
            get => lastError;
            set
            {
                if (string.Equals(lastError, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                lastError = value;
                RaisePropertyChanged("LastError");
            }
        }
        /// <summary>
        /// Owner of the node.
        /// Should be a project, but may be a conversion of type import.
        /// </summary>                
        public virtual ProjectViewModel Owner 
        {
            get => owner;
            set
            {
                if (Equals(owner, value))
                {
                    return;
                }

                owner = value;
                // ProjectName is derived from Owner, so it is notified too, letting views showing
                // the project name refresh when the node moves to another owner.
                RaisePropertyChanged("ProjectName");
                RaisePropertyChanged("Owner");
            } 
        }
        /// <summary>
        /// Image used to display the object
        /// </summary>
        public DrawingImage Image
        {
            get => image;
            set
            {
                if (Equals(image, value))
                {
                    return;
                }

                image = value;
                RaisePropertyChanged("Image");
            }
        }
        public DrawingImage LockImage
        {
            get => lockImage;
            set
            {
                if (Equals(lockImage, value))
                {
                    return;
                }

                lockImage = value;
                RaisePropertyChanged("LockImage");
            }
        }
        public DrawingImage UnlockImage
        {
            get => unlockImage;
            set
            {
                 if (Equals(unlockImage, value))
                {
                    return;
                }

                unlockImage = value;
                RaisePropertyChanged("UnlockImage");
            }
        }
        /// <summary>
        /// Brush used for background when the node is selected
        /// </summary>
        public virtual Brush BackgroundBrush
        {
            get
            {
                return ThemesViewModel.GetBackgroundThemeBrush();
            }
        }
        /// <summary>
        /// Brush used for foreground when the node is selected
        /// </summary>
        public virtual  Brush ForegroundBrush
        {
            get
            {
                return ThemesViewModel.GetForegroundThemeBrush();
            }
        }
        public virtual Brush BorderBrush
        {
            get
            {
                return ThemesViewModel.GetBorderThemeBrush();
            }
        }
        
        public void SaveWithDelay()
        {
            rapidChangesAmortizer.Delay();
        }

        /// <summary>
        /// The handler is public, so it may be attached to other sources besides this node; a
        /// DynamicDataRow sender schedules a save whatever property changed.
        /// </summary>
        public void Node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Nodes without an owner never schedule a save.
            if(Owner == null)
            {
                return;
            }

            // default(StatesKind) is the enum's zero value; while the owner is in that state,
            // changes do not schedule a save.
            if(Owner.State == default(ProjectViewModel.StatesKind))
            {
                return;
            }

            if (e.PropertyName == "Position" 
                || e.PropertyName == "Owner" 
                || sender is ServiceClient.GridHelpers.DynamicDataRow)
            {
                // Each qualifying change restarts the delay, so dragging a node that raises many
                // Position changes leads to a single save at the end.
                rapidChangesAmortizer.Delay();
            }
        }

        /// <summary>
        /// Use this method to force raising of size changed event
        /// </summary>
        public void RaiseSizeChanged()
        {
            // Width changes by a tiny amount so that a size change is raised; for example 100
            // becomes 100.0001, and every call adds another 0.0001, so repeated calls accumulate.
            Width += 0.0001;
        }

        /// <summary>
        /// Init Image from SvgHelpers
        /// </summary>
        protected void initImage(SvgImageKind svgImageKind)
        {
            // The same Background2 color and SolidColorBrush requirement as the lock images apply
            // here.
            var c = (ThemesViewModel.GetBackground2ThemeBrush() as SolidColorBrush).Color;
            Image = SvgHelpers.GetDrawingImage(svgImageKind, c);
        }

        /// <summary>
        /// Subclasses persist their own settings here, and the amortizer calls this when a delayed
        /// save comes due.
        /// </summary>
        public abstract void SaveSettings();

        public bool IsInTransaction()
        {
            // The result stays false when there is no owner and is true only when the owner's
            // state is InTransaction.
            var res = false;

            if (Owner != null)
            {
                res = Owner.State == ProjectViewModel.StatesKind.InTransaction;
            }

            return res;
        }
    }
}
