/*
 * Uncheckable radio button that shows an icon and a label and drives visual states from two
 * properties. HasIssues picks "Error", "Ok" or "None", while the State string picks any named
 * state, with "Normal" used for null. Both are applied together when the template is applied. Each
 * is then reapplied separately, through its own static callback and instance handler, whenever its
 * property changes. The constructor merges the indicator's theme dictionary and keeps the
 * UncheckableRadioButton style key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Issue indicator control tab. Supports highlighting that errors exist
    /// </summary>
    public class IssuesIndicator : UncheckableRadioButton
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Control), typeof(IssuesIndicator), null);
        /// <summary>
        /// Label defaults to an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(IssuesIndicator), new PropertyMetadata(""));
        /// <summary>
        /// HasIssues is a nullable bool with no default, so it starts null, which SetIssueState
        /// maps to the "None" state.
        /// </summary>
        public static readonly DependencyProperty HasIssuesProperty = DependencyProperty.Register("HasIssues", typeof(bool?), typeof(IssuesIndicator), new PropertyMetadata(HasIssuesHasChanged));
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(string), typeof(IssuesIndicator), new PropertyMetadata(StateHasChanged));

        public IssuesIndicator()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.IssuesIndicator.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(UncheckableRadioButton);            
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // HasIssues is applied before State. If both name states in the same visual state
            // group, the State value is the one left in effect after the template is applied.
            SetIssueState(this.HasIssues);
            SetCustomState(this.State);
        }

        /// <summary>
        /// Main shown icon of control
        /// </summary>
        [Description("Icon")]
        public Control Icon
        {
            get { return (Control)base.GetValue(IconProperty); }
            set { base.SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Label text of control
        /// </summary>
        [Description("Label text")]
        public string Label
        {
            get { return (string)base.GetValue(LabelProperty); }
            set { base.SetValue(LabelProperty, value); }
        }

        private static void HasIssuesHasChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IssuesIndicator).OnHasIssuesChanged(e);
        }

        private void OnHasIssuesChanged(DependencyPropertyChangedEventArgs e)
        {
            // The cast to bool? yields null for a cleared value, which routes to "None".
            SetIssueState(e.NewValue as bool?);
        }

        private void SetIssueState(bool? issueState)
        {
            if (issueState != null)
            {
                try 
                {
                    // True goes to "Error" and false goes to "Ok". For example, setting HasIssues
                    // to false after true moves the control from "Error" to "Ok" with transitions.
                    if ((bool)issueState) { VisualStateManager.GoToState(this, "Error", true); }
                    else { VisualStateManager.GoToState(this, "Ok", true); }
                }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("Invalid HasIssues value");
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "None", true);
            }

        }

        [Description("Boolean? that determines indicator status")]
        public bool? HasIssues
        {
            get { return (bool?)base.GetValue(HasIssuesProperty); }
            set { base.SetValue(HasIssuesProperty, value); }
        }

        private static void StateHasChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IssuesIndicator).OnStateChanged(e);
        }

        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            SetCustomState(e.NewValue as string);
        }

        private void SetCustomState(string customState)
        {
            if (customState != null)
            {
                // The name is passed through unchanged, so callers must use state names the
                // template defines. A name that is not found leaves the current state in place.
                try { VisualStateManager.GoToState(this, customState, true); }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("State not Found");
                }
            }
            else
            {
                // A null State, including the initial unset value, returns the control to
                // "Normal".
                VisualStateManager.GoToState(this, "Normal", true);
            }

        }


        [Description("String that determines state")]
        public string State
        {
            get { return (string)base.GetValue(StateProperty); }
            set { base.SetValue(StateProperty, value); }
        }
    }
}
