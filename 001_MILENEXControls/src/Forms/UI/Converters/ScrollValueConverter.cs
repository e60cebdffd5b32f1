using System;
using System.Globalization;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Converters
{
    /// <summary>
    /// Converts a scrolled value into a parallax value.
    /// The parameter has the form "x;endValue;startValue;noNegative;trigger".
    /// </summary>
    public class ScrollValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var numberFormatInfo = new NumberFormatInfo
            {
                NegativeSign = "-",
            };

            // The value must be a boxed double, or the cast throws.
            var scrolled = (double)value;
            if (parameter == null)
            {
                return 0;
            }

            var args = ((string)parameter).Split(';');
            // The numbers parse with the custom format ("-" and "."), whatever the current
            // culture.
            var x = double.Parse(args[0], numberFormatInfo);
            var endValue = double.Parse(args[1], numberFormatInfo);
            var startValue = double.Parse(args[2], numberFormatInfo);
            var noNegative = bool.Parse(args[3]);
            var trigger = double.Parse(args[4], numberFormatInfo);

            //If trigger is greater than zero, this will be the stop point
            //Example: if trigger is 100, effect will work only if scrolled >= 100
            if (scrolled == 0)
            {
                return endValue;
            }
            else if(trigger > 0 && scrolled < trigger)
            {
                return endValue;
            }
            else
            {
                // Shifts the effect so that it starts at the trigger. Example: trigger 100 and
                // scrolled 150 give 50.
                scrolled -= trigger;
            }

            if (!noNegative)
            {
                return scrolled * startValue * x;
            }

            // Example: scrolled 50, x 0.01 and startValue 2 give (1 - 0.5) * 2 = 1. Past 100 the
            // result turns negative anyway.
            scrolled = 1 - (scrolled * x);

            return scrolled * startValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
