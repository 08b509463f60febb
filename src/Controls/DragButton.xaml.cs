/*
 * User control whose HandleOrientation dependency property drives its visual state. Each change of
 * the property runs the static callback, which forwards to the instance handler. That handler
 * switches the control between the "Vertical" and "Horizontal" visual states with transitions
 * enabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Used in right/left expanded state to open/close expander
    /// </summary>
    public partial class DragButton : UserControl
    {
        /// <summary>
        /// The default is Vertical. WPF does not raise the change callback for a default value, so
        /// no state switch happens until the property is assigned a different value.
        /// </summary>
        public static readonly DependencyProperty HandleOrientationProperty = DependencyProperty.Register("HandleOrientation", typeof(Orientation), typeof(DragButton), new PropertyMetadata(Orientation.Vertical, HandleOrientationChanged));

        public DragButton()
        {
            InitializeComponent();
        }

        private static void HandleOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DragButton).OnHandleOrientationChanged(e);
        }

        private void OnHandleOrientationChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                try {
                    // Vertical maps to the "Vertical" state, and every other Orientation value
                    // maps to "Horizontal".
                    if ((Orientation)e.NewValue == Orientation.Vertical) { VisualStateManager.GoToState(this, "Vertical", true); }
                    else { VisualStateManager.GoToState(this, "Horizontal", true); }
                }
                catch (ArgumentNullException)
                {
                    throw new ArgumentNullException("Orientation cannot be null");
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "Horizontal", true);
            }
        }

        [Description("Changes orientation")]
        public Orientation HandleOrientation
        {
            get { return (Orientation)this.GetValue(HandleOrientationProperty); }
            set { this.SetValue(HandleOrientationProperty, value); }
        }

    }
}
