/*
 * Toggle button whose State string drives both a visual state and its colors. A State change moves
 * the control to the visual state of that name and picks brushes. "Error" and "Pending" use their
 * matching brushes from the control's resources with a translucent white border, and every other
 * string uses the contents and fields-button brushes with a translucent black border. A null State
 * goes to "Normal". The last state is remembered and applied again on Loaded, when the template's
 * states exist.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    [ThemableAttribute]
    public class ToggleButtonSubcomponent : RadToggleButton
    {

        /// <summary>
        /// Starts at "Ok", so a control whose State is never set still enters that state on load.
        /// </summary>
        private string currentState = "Ok";

        /// <summary>
        /// No default is given, so State starts null and the callback runs only on later changes.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
          DependencyProperty.Register("State", typeof(string), typeof(ToggleButtonSubcomponent), new PropertyMetadata(StateChanged));
        
        public static readonly DependencyProperty RightContentProperty =
          DependencyProperty.Register("RightContent", typeof(UIElement), typeof(ToggleButtonSubcomponent), new PropertyMetadata());

        [System.ComponentModel.Description("Right contents")]
        public UIElement RightContent
        {
            get { return (UIElement)GetValue(RightContentProperty); }
            set { SetValue(RightContentProperty, value); }
        }

        public static readonly DependencyProperty RightContentForegroundProperty =
          DependencyProperty.Register("RightContentForeground", typeof(Brush), typeof(ToggleButtonSubcomponent), new PropertyMetadata());

        [System.ComponentModel.Description("Right contents foreground brush")]
        public Brush RightContentForeground
        {
            get { return (Brush)GetValue(RightContentForegroundProperty); }
            set { SetValue(RightContentForegroundProperty, value); }
        }

        [System.ComponentModel.Description("String that determines state")]
        public string State
        {
            get { return (string)GetValue(StateProperty); }
            set
            {
                SetValue(StateProperty, value);
            }
        }

        public ToggleButtonSubcomponent()
        {
            ResourceDictionary resourceDict = new ResourceDictionary();
            resourceDict.Source =
              new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.ToggleButtonSubcomponent.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resourceDict);
            this.DefaultStyleKey = typeof(RadToggleButton);
            this.Loaded += setState;
            
        }
        
        /// <summary>
        /// Replays the remembered state once the control is loaded, which covers State values set
        /// before the template existed.
        /// </summary>
        private void setState (object sender, RoutedEventArgs e) {
            VisualStateManager.GoToState(this, currentState, true);
        }

        /// <summary>
        /// Static metadata callback that forwards the change to the instance.
        /// </summary>
        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ToggleButtonSubcomponent).OnStateChanged(e);
        }

        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                try
                {
                    currentState = (string)e.NewValue;
                    VisualStateManager.GoToState(this, (string)e.NewValue, true);

                    // The comparison is exact and case-sensitive, so "error" falls through to the
                    // default colors.
                    if (currentState == "Error")
                    {
                        // If the key is missing or the entry is not a SolidColorBrush, the as-cast
                        // gives null and that null is assigned.
                        this.Foreground = (this.Resources["ErrorForegroundBrush"] as SolidColorBrush);
                        RightContentForeground = (this.Resources["ErrorForegroundBrush"] as SolidColorBrush);
                        // Alpha 0x33 is 51 of 255, about 20 percent, over white.
                        this.BorderBrush = new SolidColorBrush(Color.FromArgb(0x33, 0xFF, 0xFF, 0xFF));
                    
                    } else if (currentState == "Pending") {
                        this.Foreground = (this.Resources["PendingForegroundBrush"] as SolidColorBrush);
                        RightContentForeground = (this.Resources["PendingForegroundBrush"] as SolidColorBrush);
                        this.BorderBrush = new SolidColorBrush(Color.FromArgb(0x33, 0xFF, 0xFF, 0xFF));
                    } else
                    {
                        this.Foreground = (this.Resources["ContentsForegroundBrush"] as SolidColorBrush);
                        RightContentForeground = (this.Resources["FieldsButtonForegroundBrush"] as SolidColorBrush);
                        this.BorderBrush = new SolidColorBrush(Color.FromArgb(0x33, 0x00, 0x00, 0x00));
                    }
                    
                }
                catch (ArgumentNullException)
                {
                    // Replaced by a new ArgumentNullException built from the text "State not
                    // Found".
                    throw new ArgumentNullException("State not Found");
                }

            }
            else
            {
                // Clearing State maps to Normal, not to the initial Ok.
                currentState = "Normal";
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }
    }
}
