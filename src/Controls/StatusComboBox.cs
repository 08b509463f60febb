/*
 * Combo box that shows a component's status as a named visual state taken from its State string.
 * Each State change runs the static callback and the instance handler, which go to that state and
 * remember it in a field. The Loaded handler re-enters the remembered state, so a value set before
 * the control was loaded still shows once it is.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    //RadComboBox used to display status of a component
    [Themable]
    public class StatusComboBox : RadComboBox
    {
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(string), typeof(StatusComboBox), new PropertyMetadata(StateChanged));
        /// <summary>
        /// Holds the last non-null State. "Ok" is used on load if State was never set.
        /// </summary>
        private string currentState = "Ok";

        public StatusComboBox()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadComboBoxExtended.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadComboBox);
            // Loaded can fire more than once, for example after the control is re-added to the
            // visual tree, and each time it reapplies currentState.
            this.Loaded += new RoutedEventHandler(setState);
        }

        private void setState(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, currentState, true);
        }

        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as StatusComboBox).OnStateChanged(e);
        }

        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                try 
                { 
                    currentState = (string)e.NewValue;
                    VisualStateManager.GoToState(this, (string)e.NewValue, true); 
                }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("State not Found");
                }
            }
            else
            {
                // A null State goes to "Normal" but does not update currentState, so the next
                // Loaded event restores the previous non-null state.
                VisualStateManager.GoToState(this, "Normal", true);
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
#pragma warning restore 1591
