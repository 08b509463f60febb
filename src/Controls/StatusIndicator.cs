using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Status Indicator class
    /// </summary>
    public class StatusIndicator : ContentControl
        {
        #region Static Fields
        /// <summary>
        /// Nullable, so there are three states: true shows Error, false shows Ok, and null shows
        /// None. Null is also the default.
        /// </summary>
        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register("Error", typeof(bool?), typeof(StatusIndicator), new PropertyMetadata(new PropertyChangedCallback(ErrorHasChanged)));
        #endregion

        /// <summary>
        /// Status Indicator class C'tor
        /// </summary>
        public StatusIndicator()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.StatusIndicator.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resourceDictionary);
            this.DefaultStyleKey = typeof(ContentControl);
            }

        /// <summary>
        /// Called after the template is inserted into the object tree
        /// </summary>
        public override void OnApplyTemplate()
            {
            base.OnApplyTemplate();
            // The state is applied again after templating, so a value set earlier is shown.
            SetIssueState(Error);
            }

        /// <summary>
        /// Error has changed
        /// </summary>
        private static void ErrorHasChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
            (d as StatusIndicator).OnErrorChanged(e);
            }

        /// <summary>
        /// Error has changed
        /// </summary>
        /// <param name="e"></param>
        private void OnErrorChanged(DependencyPropertyChangedEventArgs e)
            {
            SetIssueState((bool?)e.NewValue);
            }

        /// <summary>
        /// Set issue state
        /// </summary>
        /// <param name="issueState">issue state to set</param>
        private void SetIssueState(bool? issueState)
            {
            if (issueState.HasValue)
                {
                // Catches only ArgumentNullException and rethrows it with its own message.
                try
                    {
                    if ((bool)issueState)
                        {
                        VisualStateManager.GoToState(this, "Error", true);
                        }
                    else
                        {
                        VisualStateManager.GoToState(this, "Ok", true);
                        }
                    }
                catch (ArgumentNullException)
                    {
                    throw new ArgumentNullException("Invalid Error value");
                    }
                }
            else
                {
                VisualStateManager.GoToState(this, "None", true);
                }
            }

        #region Properties
        /// <summary>
        /// Gets or sets error as an indication whether the indicator should be in error or not
        /// </summary>
        [Description("Boolean? that determines indicator status")]
        public bool? Error
            {
            get { return (bool?)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
            }
        #endregion
        }
    }
