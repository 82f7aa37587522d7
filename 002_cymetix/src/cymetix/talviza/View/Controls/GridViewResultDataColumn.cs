/*
 * Shows a read-only grid column whose cells are plain TextBlocks with a background brush that can
 * be set. A cell that already holds a TextBlock is returned unchanged. Otherwise a new TextBlock
 * is created, bound to DataMemberBinding and placed in the cell. Editing is switched off because
 * no edit element is returned.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace cymetix.talviza.View.Controls
{
    /// <summary>
    /// Custom GridViewResultDataColumn with Background-Property
    /// </summary>
    public class GridViewResultDataColumn : GridViewDataColumn
    {
        /// <summary>
        /// Background brush of the cells
        /// </summary>
        private Brush background;

        /// <summary>
        /// Background brush of the cells
        /// </summary>
        public Brush Background
        {
            get => background;

            set
            {
                if (Equals(background, value))
                {
                    return;
                }

                background = value;
                this.OnPropertyChanged(nameof(this.Background));
            }
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // A reused TextBlock keeps the background it was given, so a later change to
            // Background does not reach it.
            if (cell.Content is TextBlock element)
            {
                return element;
            }

             element = new TextBlock
            {
                Background = this.Background, Height = 20
            };
            element.SetBinding(
                TextBlock.TextProperty,
                this.DataMemberBinding);

            cell.Content = element;

            return element;
        }

        /// <summary>
        /// Returning null gives the cell no editor, so values in this column cannot be edited.
        /// </summary>
        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            return null;
        }
    }
}
