/*
 * Holds a decimal normalizer that maps its input into 0 to 1 and a WPF value converter that
 * returns values unchanged in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    class PercentAdapter
    {
        public static decimal NormalizeInput(decimal input)
        {
            decimal normalizedInput = input;
            // Negative input becomes 0, and larger input is divided by 10 until it is at most 1:
            // 75 gives 0.75, 100 gives 1 and 150 gives 0.15.
            if (input < 0)
            {
                normalizedInput = 0;
            }
            else
            {
                while (normalizedInput > 1)
                {
                    normalizedInput /= 10;
                }
            }
            return normalizedInput;
        }
    }

    public class TestConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
