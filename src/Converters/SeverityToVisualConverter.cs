/*
 * Turns a Severity into a brush from the application resources or into an icon-state string,
 * depending on the VisualType set on each instance. Three shared static instances, one per output
 * kind, can be referenced directly from bindings. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using ZensaLix.CommandPlayer.Theme.Enumerations;

namespace ZensaLix.CommandPlayer.Theme.Converters
{
    public class SeverityToVisualConverter : IValueConverter
    {
        /// <summary>
        /// Selects which kind of output Convert produces for a given severity.
        /// </summary>
        public enum SeverityToVisualType
        {
            Background,
            Foreground,
            IconState
        }
        
        /// <summary>
        /// Ready-made instances, one per output kind, so bindings need not declare their own
        /// converter instance.
        /// </summary>
        public static SeverityToVisualConverter Background = new SeverityToVisualConverter() { VisualType = SeverityToVisualType.Background };
        public static SeverityToVisualConverter Foreground = new SeverityToVisualConverter() { VisualType = SeverityToVisualType.Foreground };
        public static SeverityToVisualConverter IconState = new SeverityToVisualConverter() { VisualType = SeverityToVisualType.IconState };
        public SeverityToVisualType VisualType { get; set; }
        
        
        /// <summary>
        /// Brushes are looked up by key in Application.Current.Resources on every call, so
        /// replacing those resources at runtime changes later results. A resource that is not a
        /// Brush comes back as null through the as cast.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a Severity, including null, skips all mapping and is returned
            // unchanged.
            if (value is Severity)
            {
                switch ((Severity)value)
                {
                    case Severity.Success:
                        switch (VisualType)
                        {
                            case SeverityToVisualType.Background:
                                return Application.Current.Resources["StatusOkBrush"] as Brush;
                            case SeverityToVisualType.Foreground:
                                return Application.Current.Resources["StatusOkForegroundBrush"] as Brush;
                            case SeverityToVisualType.IconState:
                                // Example: Success with the parameter "Large" gives "Ok,Large";
                                // with a non-string or null parameter the result is just "Ok".
                                var iconState = "Ok";
                                if (parameter is string)
                                {
                                    iconState += "," + (string)parameter;
                                }
                                return iconState;
                        }
                        // Reached only when VisualType holds a value outside its three named
                        // members; the input is then returned unchanged.
                        break;
                    case Severity.Warning:
                        switch (VisualType)
                        {
                            case SeverityToVisualType.Background:
                                return Application.Current.Resources["WarningBrush"] as Brush;
                            case SeverityToVisualType.Foreground:
                                return Application.Current.Resources["WarningForegroundBrush"] as Brush;
                            case SeverityToVisualType.IconState:
                                var iconState = "Warning";
                                if (parameter is string)
                                {
                                    iconState += "," + (string)parameter;
                                }
                                return iconState;
                        }
                        break;
                    case Severity.Error:
                        switch (VisualType)
                        {
                            case SeverityToVisualType.Background:
                                return Application.Current.Resources["ErrorBrush"] as Brush;
                            case SeverityToVisualType.Foreground:
                                return Application.Current.Resources["ErrorForegroundBrush"] as Brush;
                            case SeverityToVisualType.IconState:
                                var iconState = "Error";
                                if (parameter is string)
                                {
                                    iconState += "," + (string)parameter;
                                }
                                return iconState;
                        }
                        break;
                }
            }
            // Also reached for Severity values cast from integers outside the three named members.
            return value;
        }

        /// <summary>
        /// Only one-way use is supported; a binding that writes back through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
