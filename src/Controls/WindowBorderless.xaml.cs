/*
 * Borderless window that mirrors its own condition into visual states for its template. Window
 * state maps to Normal, Minimized or Maximized, activation maps to Activated or Deactivated, and
 * ShowCaptionButtons maps to ShowCaptionButtons or HideCaptionButtons. The state and
 * caption-button mappings are applied again in OnApplyTemplate, since states requested before the
 * template exists have nothing to switch to.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;


namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class WindowBorderless : Window
    {
        public WindowBorderless()
        {
            this.DefaultStyleKey = typeof(Window);
            StateChanged += WindowBorderless_StateChanged;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            WindowBorderless_StateChanged();
            UpdateCaptionButtons();
        }

        /// <summary>
        /// The optional parameters let OnApplyTemplate call this directly as well as let it serve
        /// as the StateChanged handler.
        /// </summary>
        private void WindowBorderless_StateChanged(object sender = null, EventArgs e = null)
        {
            switch (this.WindowState)
            {
                case WindowState.Normal:
                    VisualStateManager.GoToState(this, "Normal", true);
                    break;
                case WindowState.Minimized:
                    VisualStateManager.GoToState(this, "Minimized", true);
                    break;
                case WindowState.Maximized:
                    VisualStateManager.GoToState(this, "Maximized", true);
                    break;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            // The visual state changes before base raises the Activated event.
            VisualStateManager.GoToState(this, "Activated", true);
            base.OnActivated(e);
        }

        protected override void OnDeactivated(EventArgs e)
        {
            VisualStateManager.GoToState(this, "Deactivated", true);
            base.OnDeactivated(e);
        }


        /// <summary>
        /// Runs when the property changes by any route, including bindings and styles that bypass
        /// the CLR setter.
        /// </summary>
        static void ShowCaptionButtonsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {                                         
            (d as WindowBorderless).UpdateCaptionButtons();
        }

        /// <summary>
        /// Defaults to true; the default raises no change callback, so OnApplyTemplate is what
        /// shows the buttons.
        /// </summary>
        public static readonly DependencyProperty ShowCaptionButtonsProperty =
           DependencyProperty.Register("ShowCaptionButtons", typeof(bool), typeof(WindowBorderless),
              new PropertyMetadata(true, ShowCaptionButtonsChanged)
           );

        public bool ShowCaptionButtons
        {
            get { return (bool)GetValue(ShowCaptionButtonsProperty); }
            set
            {
                SetValue(ShowCaptionButtonsProperty, value);
                // A changed value has already triggered the callback, so this repeats the same
                // state; an unchanged value gets only this call.
                UpdateCaptionButtons();
            }
        }

        private void UpdateCaptionButtons()
        {            
            if (!ShowCaptionButtons)
            {
                VisualStateManager.GoToState(this, "HideCaptionButtons", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "ShowCaptionButtons", true);
            }
        }
    }   
}
