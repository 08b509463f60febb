/*
 * User control whose State string is forwarded to the visual state manager on every change, so its
 * XAML can animate the arrow between named states. A null State goes to "Open".
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Displays an animated icon depending on StateProperty value
    /// </summary>
    public partial class NavigationExpandArrow : UserControl
    {
        /// <summary>
        /// There is no default value, and State is only applied on change, so no state is entered
        /// from code until State is first assigned.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(string), typeof(NavigationExpandArrow), new PropertyMetadata(StateChanged));

        public NavigationExpandArrow()
        {
            InitializeComponent();
        }

        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as NavigationExpandArrow).OnStateChanged(e);
        }

        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                // The string is used as the state name unchanged, so it must match a state defined
                // in the XAML.
                try { VisualStateManager.GoToState(this, (string)e.NewValue, true); }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("State not Found");
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "Open", true);
            }

        }

        [Description("String that determines state")]
        public string State
        {
            get { return (string)this.GetValue(StateProperty); }
            set { this.SetValue(StateProperty, value); }
        }
    }
}
