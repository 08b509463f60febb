/*
 * Mirrors WPF alignment values for bindings: a horizontal alignment maps to the opposite side, as
 * does a vertical one, while any other value passes through unchanged. One shared instance is
 * exposed for markup or code, and only the forward direction converts.
 */
namespace ZensaLix.CommandPlayer.Theme.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class AlignmentConverter : IValueConverter
    {
        /// <summary>
        /// The converter holds no state, so this single object can serve every binding.
        /// </summary>
        public static AlignmentConverter Inverse = new AlignmentConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is HorizontalAlignment)
            {
                switch ((HorizontalAlignment)value)
                {
                    // Only Right becomes Left; Left, Center and Stretch all become Right.
                    case HorizontalAlignment.Right:
                        return HorizontalAlignment.Left;
                    case HorizontalAlignment.Left:
                    case HorizontalAlignment.Center:
                    case HorizontalAlignment.Stretch:
                        return HorizontalAlignment.Right;
                }
            }
            else if (value is VerticalAlignment)
            {
                // Only Top becomes Bottom; Bottom, Center and Stretch all become Top.
                switch ((VerticalAlignment)value)
                {
                    case VerticalAlignment.Top:
                        return VerticalAlignment.Bottom;
                    case VerticalAlignment.Bottom:
                    case VerticalAlignment.Center:
                    case VerticalAlignment.Stretch:
                        return VerticalAlignment.Top;
                }
            }

            // Also reached by an alignment value outside the listed cases, which is returned as
            // is.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
