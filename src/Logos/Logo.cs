using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Logos
{
    /// <summary>
    /// Base for vector logos whose look is chosen through the State property and
    /// VisualStateManager.
    /// </summary>
    public class Logo : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// No default is given, so State starts null and the callback does not run until State is
        /// first set.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(string), typeof(Logo), new PropertyMetadata(StateChanged));
        /// <summary>
        /// State DependencyProperty;
        /// Accepts a string that determines the state of the control
        /// </summary>
        [Description("String that determines state")]
        public string State
        {
            get
            {
                return (string)GetValue(StateProperty);
            }
            set
            {
                SetValue(StateProperty, value);
            }
        }
        /// <summary>
        /// Parses the statechanged string and sends the string to GoToState
        /// This allows for multiple states and override methods
        /// The string can contain multiple params seperated by commas, and states to named directly
        /// Multiple Values are Seperated with commas [state1, state2,....]     
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Logo).OnStateChanged(e);
        }
        /// <summary>
        /// Parses the statechanged string and sends the string to GoToState
        /// This allows for multiple states and override methods
        /// The string can contain multiple params seperated by commas, and states to named directly
        /// Multiple Values are Seperated with commas [state1, state2,....]        
        /// </summary>
        /// <param name="e"></param>
        void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            // A null State puts the logo back into the Normal state.
            if (e.NewValue != null)
            {
                try
                {

                    // Items are trimmed, so "Normal, White" asks for the states "Normal" and "White".
                    string[] states = ((string)e.NewValue).Split(new char[] { ',' });
                    foreach (var item in states)
                    {
                        // States are applied in order, and a later one replaces an earlier one in
                        // the same group. An undeclared name makes GoToState return false and
                        // leaves the current state.
                        VisualStateManager.GoToState(this, item.Trim(), true);
                    }
                }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("State not Found");
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }
    }
}
