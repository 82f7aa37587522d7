/*
 * Shows a grid column's numbers as horizontal data bars that run from 0 to 1, so a value of 0.25
 * fills a quarter of the bar. Decimals and LabelVisibility come from the constructor. Foreground
 * and ValueBrush can be set afterwards and raise property-change notifications. CreateCellElement
 * builds a new RadDataBar for each cell, copies the column's current settings into it and binds
 * its value to DataMemberBinding.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DataBars;
using Telerik.Windows.Controls.GridView;

namespace cymetix.talviza.View.Controls
{
    public class GridViewPercentageColumn : GridViewDataColumn
    {
        public GridViewPercentageColumn(int decimals, Visibility labelVisibility)
        {
            this.Decimals = decimals;
            this.LabelVisibility = labelVisibility;
            // When the label is hidden, the header text is cleared too, which leaves a narrow bar
            // column with no text.
            if (LabelVisibility == Visibility.Hidden)
            {
                this.Header = "";
            }
        }

        /// <summary>
        /// The constructor always replaces this default, and setting the same value again returns
        /// early without a notification.
        /// </summary>
        private int decimals = 2;

        public int Decimals
        {
            get => decimals;
            set
            {
                if (decimals == value)
                {
                    return;
                }

                decimals = value;
                OnPropertyChanged(nameof(Decimals));
            }
        }

        public Visibility LabelVisibility { get; }

        private Brush foreground;

        public Brush Foreground
        {
            get => foreground;
            set
            {
                // Equals counts two nulls as equal, so clearing a brush that is already null
                // raises no notification.
                if (Equals(foreground, value))
                {
                    return;
                }

                foreground = value;
                OnPropertyChanged(nameof(Foreground));
            }
        }

        private Brush valueBrush;

        public Brush ValueBrush
        {
            get => valueBrush;
            set
            {
                if (Equals(valueBrush, value))
                {
                    return;
                }
                valueBrush = value;
                OnPropertyChanged(nameof(ValueBrush));
            }
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // The brushes are copied by assignment when the cell is created, so a later change to
            // Foreground or ValueBrush does not reach bars that already exist.
            RadDataBar element = new RadDataBar();
            element.Foreground = Foreground;
            element.ValueBrush = ValueBrush;
            element.LabelVisibility = LabelVisibility;
            // A bar without a label needs less room, which is why the minimum width is 30 here and
            // 50 otherwise.
            if (LabelVisibility == Visibility.Hidden)
            {
                element.MinWidth = 30;
            }
            else
            {
                element.MinWidth = 50;
            }

            // With a range of 0 to 1, values are expected as fractions, for example 0.4 for forty
            // percent.
            element.Minimum = 0;
            element.Maximum = 1;
            element.Height = 20;
            element.HorizontalContentAlignment = HorizontalAlignment.Center;
            // This builds a standard numeric format string: with Decimals set to 2 it gives "N2",
            // so 0.4567 is labelled 0.46.
            element.LabelFormat = "N" + this.Decimals.ToString();
            element.LabelPosition = LabelPosition.Left;
            element.SetBinding(RadDataBar.ValueProperty, DataMemberBinding);
            cell.Content = element;
            // The style is looked up through the column's resources, and FindResource throws if
            // BoldRowStyle cannot be found.
            cell.Style = (Style)FindResource("BoldRowStyle");
            return element;
        }
    }
}
