using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Extends the Functionality of RadPane control.
    /// </summary>
    [ThemableAttribute]
    public class RadPaneExtended : RadPane
        {
        /// <summary>
        /// Pane with an alert flag, an alert count, an icon and flags for modified and user-action
        /// state, all for the header style to show.
        /// </summary>
        public const string ClassName = "RadPaneExtended";

        public static readonly DependencyProperty AlertCountProperty = DependencyProperty.Register("AlertCount", typeof(String), typeof(RadPaneExtended), null);
        /// <summary>
        /// Alert has no explicit default, so it starts false, and the change callback fires only
        /// when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty AlertProperty = DependencyProperty.Register("Alert", typeof(Boolean), typeof(RadPaneExtended), new PropertyMetadata(new PropertyChangedCallback(AlertChanged)));

        /// <summary>
        /// Sets the icon that will be shown on tab
        /// </summary>
        public UserControl IconBinding { get; set; }

        /// <summary>
        /// C'tor
        /// </summary>
        public RadPaneExtended()
            {
            // Every instance gets a fresh identifier when it is constructed, so the value cannot
            // be given by the caller and is never shared between panes.
            PaneGuid = Guid.NewGuid();
            DefaultStyleKey = typeof(RadPane);
            }

        /// <summary>
        /// Called after the template is inserted into the object tree
        /// </summary>
        public override void OnApplyTemplate()
            {
            base.OnApplyTemplate();
            // Reapplies the alert state after templating, because a state set before the template
            // existed was lost.
            SetAlert(Alert);
            }

        /// <summary>
        /// Pane guid that identifies this pane
        /// </summary>
        public Object PaneGuid { get; private set; }

        /// <summary>
        /// Sets or Gets the alert count that will be shown on the pane header
        /// </summary>
        [Description("Shows alert count on pane header")]
        public string AlertCount
            {
            get { return (String)GetValue(AlertCountProperty); }
            set { SetValue(AlertCountProperty, value); }
            }

        /// <summary>
        /// Notifies the pane that the alert has changed
        /// </summary>
        private static void AlertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
            (d as RadPaneExtended).OnAlertChanged(e);
            }

        /// <summary>
        /// Sets the red alert to the pane or removes it
        /// </summary>
        private void OnAlertChanged(DependencyPropertyChangedEventArgs e)
            {
            // The cast needs a non-null bool; the property is registered as Boolean, so NewValue
            // is always boxed bool.
            SetAlert((Boolean)e.NewValue);
            }

        /// <summary>
        /// Sets the alert for the pane header
        /// </summary>
        private void SetAlert(bool alertOn)
            {
            if (alertOn)
                {
                VisualStateManager.GoToState(this, "AlertOn", true);
                }
            else
                {
                VisualStateManager.GoToState(this, "AlertOff", true);
                }
            }

        /// <summary>
        /// Sets or gets the alert property 
        /// </summary>
        [Description("When true, header flashes")]
        public bool Alert
            {
            get { return (bool)GetValue(AlertProperty); }
            set { SetValue(AlertProperty, value); }
            }

        /// <summary>
        /// Gets or sets the icon of the panel
        /// </summary>
        [Description("Icon")]
        public Control Icon
            {
            get { return (Control)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
            }

        /// <summary>
        /// Gets or sets the flag that shows that the panel is modified
        /// </summary>
        [Description("Modified")]
        public bool Modified
            {
            get { return (bool)GetValue(ModifiedProperty); }
            set { SetValue(ModifiedProperty, value); }
            }


        /// <summary>
        /// Gets or sets the flag that shows that the user clicked on the pane
        /// </summary>
        [Description("UserAction")]
        public bool UserAction
            {
            get { return (bool)GetValue(UserActionProperty); }
            set { SetValue(UserActionProperty, value); }
            }

        /// <summary>
        /// These are registered after the instance properties that use them; static field
        /// initialisers still run before any instance is created.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Control), typeof(RadPaneExtended), null);
        public static readonly DependencyProperty ModifiedProperty = DependencyProperty.Register("Modified", typeof(bool), typeof(RadPaneExtended), null);
        public static readonly DependencyProperty UserActionProperty = DependencyProperty.Register("UserAction", typeof(bool), typeof(RadPaneExtended), null);
        }
    }
