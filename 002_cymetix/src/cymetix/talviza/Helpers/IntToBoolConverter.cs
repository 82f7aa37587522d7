using System;
using System.Globalization;
using System.Windows.Data;

namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// Shows an int or long 0/1 cell as a check box: non-zero is true, and true is written back
    /// as 1. A value that is neither (null, DBNull) is unchecked.
    /// </summary>
    public class IntToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is int i && i != 0) || (value is long l && l != 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? 1 : 0;
        }
    }
}
