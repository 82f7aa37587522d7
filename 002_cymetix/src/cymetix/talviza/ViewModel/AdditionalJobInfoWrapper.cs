/*
 * Holds a description and a number for display, storing the number as a decimal and exposing it as
 * grouped text that is parsed back on assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace cymetix.talviza.ViewModel
{
    public class AdditionalJobInfoWrapper : INotifyPropertyChanged
    {
        private string description;
        public string Description
        {
            get { return description; }
            set
            {
                if (string.Equals(description, value))
                {
                    return;
                }

                description = value;
            }
        }

        private decimal val = 0;
        public string Value
        {
            // The "#,#" format rounds to a whole number with group separators, so 1234.5 shows as
            // "1,235" and 0 shows as an empty string.
            get { return val.ToString("#,#"); }
            set
            {
                if (string.Equals(Value, value))
                {
                    return;
                }

                // Text that fails to parse stores 0.
                decimal.TryParse(value, out decimal result);
                val = result;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
