/*
 * A diagram connection between two nodes, holding a direction type, a connector position for each
 * end, a validity flag and a theme brush. Setters return early on unchanged values, so only real
 * changes reach the diagram through change notification.
 */
using System.Windows.Media;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace cymetix.talviza.ViewModel.Project
{

    public class Link : LinkViewModelBase<NodeViewModelBase>
    {
        /// <summary>
        /// New links default to LeftToRight until Type is set.
        /// </summary>
        LinkType type = LinkType.LeftToRight;
                       
        /// <summary>
        /// Both ends start as "Auto" and keep that value until a setter assigns another string.
        /// </summary>
        private string sourceConnectorPosition = "Auto";

        private string targetConnectorPosition = "Auto";

        public LinkType Type
        {
            get => type;
            set
            {
                if (type == value)
                {
                    return;
                }

                type = value;
                RaisePropertyChanged("Type");
            }
        }

        /// <summary>
        /// The parameterless form leaves source and target to be assigned later.
        /// </summary>
        public Link() : base() { }
        public Link(NodeViewModelBase source, NodeViewModelBase target) : base(source, target) { }

        public string SourceConnectorPosition
        {
            get => sourceConnectorPosition;
            set
            {
                if (string.Equals(sourceConnectorPosition, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                sourceConnectorPosition = value;
                RaisePropertyChanged("SourceConnectorPosition");
            }
        }
        
        public string TargetConnectorPosition
        {
            get => targetConnectorPosition;
            set
            {
                if (string.Equals(targetConnectorPosition, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                targetConnectorPosition = value;
                RaisePropertyChanged("TargetConnectorPosition");
            }
        }

        private bool valid;

        /// <summary>
        /// Starts false, so a link counts as invalid until Valid is set to true.
        /// </summary>
        public bool Valid
        {
            get => valid;
            set
            {
                if (valid == value)
                {
                    return;
                }

                valid = value;
                RaisePropertyChanged("Valid");
            }
        }

        /// <summary>
        /// Brush used for background when the node is selected
        /// </summary>
        public Brush ForegroundBrush
        {
            get
            {
                // The brush is fetched again from ThemesViewModel on every read and no
                // notification is raised for it, so a bound view picks up a new theme brush only
                // when it reads the property again.
                return ThemesViewModel.GetBackgroundThemeBrush();
            }
        }
    }
}
