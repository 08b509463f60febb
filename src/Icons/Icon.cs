using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Icons
{
    /// <summary>
    /// Base for vector icons. State and IsInMenu drive the same visual states, so whichever was set
    /// last wins within a group.
    /// </summary>
    public class Icon : System.Windows.Controls.UserControl
    {

        #region Dependency Properties
        /// <summary>
        /// No default is given, so State starts null and the callback does not run until State is
        /// first set.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(string), typeof(Icon), new PropertyMetadata(StateChanged));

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
            (d as Icon).OnStateChanged(e);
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
            // A null State puts the icon back into Normal.
            if (e.NewValue != null)
            {
                try
                {
                    // Items are trimmed, so a space after a comma is not part of the state name.
                    string[] states = Array.ConvertAll(((string)e.NewValue).Split(new char[] { ',' }), s => s.Trim());
                    bool added;
                    foreach (var item in states)
                    {
                        added = false;

                        // Maps host context names to the icon's state names. For example,
                        // Toolbar_Idle goes to InToolbar, and both Menu_Focus and Toolbar_Hover go
                        // to MouseOver.
                        switch (item)
                        {
                            case "Menu_Idle":
                                added = VisualStateManager.GoToState(this, "InMenu", true);
                                break;
                            case "Menu_Focus":
                                added = VisualStateManager.GoToState(this, "MouseOver", true);
                                break;
                            case "Toolbar_Idle":
                                added = VisualStateManager.GoToState(this, "InToolbar", true);
                                break;
                            case "Toolbar_Hover":
                                added = VisualStateManager.GoToState(this, "MouseOver", true);
                                break;
                            case "Case_Tree":
                                added = VisualStateManager.GoToState(this, "Media", true);
                                break;
                            default:
                                // Names not listed here are used as state names unchanged.
                                added = VisualStateManager.GoToState(this, item, true);
                                break;
                        }
                        // If the mapped state is not declared on this icon, the raw name is tried
                        // instead. An icon may therefore declare a state named Toolbar_Idle
                        // itself.
                        if (!added)
                        {
                            VisualStateManager.GoToState(this, item, true);
                        }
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

        /// <summary>
        /// Defaults to false. The callback runs only on a change, so the initial false never
        /// applies Normal.
        /// </summary>
        public static readonly DependencyProperty IsInMenuProperty =
             DependencyProperty.Register("IsInMenu", typeof(bool), typeof(Icon), new PropertyMetadata(IsInMenuChanged));
        /// <summary>
        /// IsInMenu DependencyProperty
        /// Sets to "InMenu" or "Normal" VisualState
        /// </summary>
        [Description("Boolean to toggle between Normal and InMenu state.")]
        public bool IsInMenu
        {
            get { return (bool)GetValue(IsInMenuProperty); }
            set { SetValue(IsInMenuProperty, value); }
        }
        private static void IsInMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Icon).OnIsInMenuChanged(e);
        }
        void OnIsInMenuChanged(DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Setting false always goes to Normal, replacing any state that State chose in the
                // same group.
                if ((bool)e.NewValue)
                {
                    VisualStateManager.GoToState(this, "InMenu", true);
                }
                else
                {
                    VisualStateManager.GoToState(this, "Normal", true);
                }
            }
            catch (ArgumentNullException)
            {
                throw new ArgumentNullException("State not found");
            }
        }
        #endregion

    }
}
