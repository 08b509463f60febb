/*
 * Content control for a map location marker whose State string selects a visual state, with
 * RotationAngle and Label exposed for its style to bind. The constructor makes the control its own
 * DataContext and merges its theme dictionary. The state is applied once in OnApplyTemplate and
 * again on every State change, through the static callback, the instance handler and
 * SetVisualState. A null State falls back to the "Idle" state.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using Telerik.Windows.Controls.Map;
namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Represents custom GPSMapLocation control.
    /// </summary>
    public class GPSMapLocation : System.Windows.Controls.ContentControl
    {
        /// <summary>
        /// No default value is given, so State starts null and the first template application
        /// enters "Idle".
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(string), typeof(GPSMapLocation), new PropertyMetadata(StateChanged));
        public static readonly DependencyProperty RotationAngleProperty = DependencyProperty.Register("RotationAngle", typeof(double), typeof(GPSMapLocation), null);
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(GPSMapLocation), null);

        /// <summary>
        /// Initializes a new instance of the GPSMapLocation class.
        /// </summary>
        public GPSMapLocation()  
        {
            // Bindings without an explicit source, in the control's template and in content that
            // inherits this DataContext, resolve against this control's own properties such as
            // Label and RotationAngle.
            this.DataContext = this;
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.GPSMapLocation.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(System.Windows.Controls.ContentControl);
        }

        /// <summary>
        /// When the control is applied, set initial state
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A State change made before the template exists would find no template states to go
            // to, so the current value is reapplied here once the template is in place.
            SetVisualState(this.State);
            
        }

        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as GPSMapLocation).OnStateChanged(e);
        }

        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            SetVisualState(e.NewValue as string);
        }

        private void SetVisualState(string newState)
        {
            if (newState != null)
            {
                // The name is passed unchanged and the return value of GoToState is not checked,
                // so a name the template does not define leaves the current state as it was.
                try { VisualStateManager.GoToState(this, newState, true); }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("State not Found");
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "Idle", true);
            }

        }

        /// <summary>
        /// Gets or sets the visual state of the GPSMapLocation.
        /// </summary>
        /// <value>The visual state of the GPSMapLocation.</value>
        [Description("String that determines state")]
        public string State
        {
            get { return (string)this.GetValue(GPSMapLocation.StateProperty); }
            set { this.SetValue(GPSMapLocation.StateProperty, value); }
        }

        [Description("Angle that determines arrow rotation")]
        public double RotationAngle
        {
            get { return (double)this.GetValue(GPSMapLocation.RotationAngleProperty); }
            set { this.SetValue(GPSMapLocation.RotationAngleProperty, value); }
        }

        [Description("Label of item shown in label")]
        public string Label
        {
            get { return (string)this.GetValue(GPSMapLocation.LabelProperty); }
            set { this.SetValue(GPSMapLocation.LabelProperty, value); }
        }
    }
}
