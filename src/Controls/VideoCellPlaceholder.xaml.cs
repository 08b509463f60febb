/*
 * Placeholder content control whose State string selects a visual state of the same name, falling
 * back to "NotAvailable" when State is null. It serves as its own data context and merges its
 * style dictionary at construction. State goes to the visual state manager both on change and
 * after the template is applied, because a state requested before the template exists has nothing
 * to switch to.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{    
    public class VideoCellPlaceholder : ContentControl
    {
        [System.ComponentModel.Description("Placeholder text")]
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Defaults to an empty string instead of null.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
           DependencyProperty.Register("Text", typeof(string), typeof(VideoCellPlaceholder), new PropertyMetadata(""));

        /// <summary>
        /// No default value is given, so State starts null and a freshly templated control shows
        /// NotAvailable.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register("State", typeof(string), typeof(VideoCellPlaceholder), new PropertyMetadata(StateChanged));

        [System.ComponentModel.Description("String that determines state")]
        public string State
        {
            get { return (string)GetValue(StateProperty); }
            set
            {
                SetValue(StateProperty, value);
            }
        }

        public VideoCellPlaceholder()
        {
            // Setting DataContext to itself replaces any inherited context, so bindings inside
            // resolve against Text and State.
            DataContext = this;
            ResourceDictionary resourceDict = new ResourceDictionary();
            resourceDict.Source =
              new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.VideoCellPlaceholder.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resourceDict);
            this.DefaultStyleKey = typeof(ContentControl);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UpdateVisualState(State);           
        }
                
        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as VideoCellPlaceholder).OnStateChanged(e);
        }

        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            UpdateVisualState((string)e.NewValue);
        
        }

        public void UpdateVisualState(string newState)
        {
            if (newState != null)
            {
                try
                {
                    // An unknown state name makes no change here; only an ArgumentNullException
                    // raised by this call is replaced by one built from "State not Found".
                    VisualStateManager.GoToState(this, newState, true);
                }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("State not Found");
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "NotAvailable", true);
            }
        }

    }
}
