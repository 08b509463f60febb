/*
 * Content control with a header that toggles its content between collapsed and expanded visual
 * states. Once the template is applied, the HeaderContent grid is the click target, or only the
 * ClickableRectangle grid when CollapseOnlyOnArrow is set. Pressing the left button there arms a
 * one-shot button-up handler, leaving disarms it, and the release flips IsCollapsed. Each
 * IsCollapsed change moves to the Collapsed or NotCollapsed state and raises CollapsedChanged.
 * Turning IsCollapsable off forces IsCollapsed back to false and shows NotCollapsable.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class CollapsablePanel : ContentControl
    {
        /// <summary>
        /// Handler signature for CollapsedChanged; the Boolean is the panel's IsCollapsed value at
        /// the moment it is raised.
        /// </summary>
        public delegate void CollapsedEventHandler(object source, Boolean b);
        /// <summary>
        /// Template parts found in OnApplyTemplate; until a template supplies both grids they stay
        /// null and no mouse handling is wired.
        /// </summary>
        private Grid _contentHeader;
        private Grid _clickableRectangle;

        public CollapsablePanel() : base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.CollapsablePanel.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(dict);
            this.DefaultStyleKey = typeof(ContentControl);
        }

        #region Dependency properties
        public static readonly DependencyProperty IconProperty =
           DependencyProperty.Register
           ("Icon", typeof(Control), typeof(CollapsablePanel), null);
        [Description("Icon")]
        public Control Icon
        {
            get { return (Control)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public static readonly DependencyProperty HeaderProperty =
           DependencyProperty.Register
           ("Header", typeof(object), typeof(CollapsablePanel), null);
        [Description("Header text")]
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty PanelContentProperty =
           DependencyProperty.Register
           ("PanelContent", typeof(UIElement), typeof(CollapsablePanel), null);
        [Description("Panel contents")]
        public UIElement PanelContent
        {
            get { return (UIElement)GetValue(PanelContentProperty); }
            set { SetValue(PanelContentProperty, value); }
        }

        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register
            ("IsCollapsed", typeof(bool), typeof(CollapsablePanel),
            new PropertyMetadata(new PropertyChangedCallback(IsCollapsedChanged)));
        private static void IsCollapsedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var cp = d as CollapsablePanel;
            cp.updateCollapsedState();
        }
        [Description("Boolean that determines if panel is collapsed")]
        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        /// <summary>
        /// Panels start collapsable; IsCollapsed has no metadata default, so it starts false.
        /// </summary>
        public static readonly DependencyProperty IsCollapsableProperty =
           DependencyProperty.Register
           ("IsCollapsable", typeof(bool), typeof(CollapsablePanel),
           new PropertyMetadata(true, new PropertyChangedCallback(IsCollapsableChanged)));
        private static void IsCollapsableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var cp = d as CollapsablePanel;
            cp.updateCollapsableState();
        }
        [Description("Boolean that determines if panel is collapsable")]
        public bool IsCollapsable
        {
            get { return (bool)GetValue(IsCollapsableProperty); }
            set { SetValue(IsCollapsableProperty, value); }
        }

        public static readonly DependencyProperty CollapseOnlyOnArrowProperty = 
            DependencyProperty.Register
            ("CollapseOnlyOnArrow", typeof(bool), typeof(CollapsablePanel), 
            new PropertyMetadata(false));
        [Description("Boolean that determines if panel must be collapsed " + 
            "on header click or only on arrow click")]
        public bool CollapseOnlyOnArrow
        {
            get { return (bool)GetValue(CollapseOnlyOnArrowProperty); }
            set 
            { 
                // Rewiring follows each set through this property so the click target switches at
                // once; OnApplyTemplate rewires too, so a value already present when the template
                // arrives is honored.
                SetValue(CollapseOnlyOnArrowProperty, value);
                Header_SetMouseEvents();
            }
        }
        #endregion

        override public void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _contentHeader = this.GetTemplateChild("HeaderContent") as Grid;
            _clickableRectangle = 
                this.GetTemplateChild("ClickableRectangle") as Grid;
            // Order matters: the collapsable update may reset IsCollapsed to false before the
            // collapsed update draws the final state, and the collapsed update also raises
            // CollapsedChanged for the freshly templated panel.
            Header_SetMouseEvents();
            this.updateCollapsableState();
            this.updateCollapsedState();
        }

        public event CollapsedEventHandler CollapsedChanged;

        private void Header_SetMouseEvents()
        {
            // Both parts must exist, after which the handlers rely on neither field being null.
            // Every handler is detached first, so switching CollapseOnlyOnArrow or calling this
            // again leaves no duplicate or stale target.
            if (_contentHeader != null && _clickableRectangle != null)
            {
                _contentHeader.MouseLeftButtonDown -= 
                    Header_MouseLeftButtonDown;
                _contentHeader.MouseLeave -= Header_MouseLeave;
                _clickableRectangle.MouseLeftButtonDown -= 
                    Header_MouseLeftButtonDown;
                _clickableRectangle.MouseLeave -= Header_MouseLeave;

                if (CollapseOnlyOnArrow)
                {
                    _clickableRectangle.MouseLeftButtonDown += 
                        Header_MouseLeftButtonDown;
                    _clickableRectangle.MouseLeave += Header_MouseLeave;
                    return;
                }
                _contentHeader.MouseLeftButtonDown += 
                    Header_MouseLeftButtonDown;
                _contentHeader.MouseLeave += Header_MouseLeave;
            }        
        }

        private void Header_MouseLeftButtonDown(object sender, 
            MouseButtonEventArgs e)
        {
            // The up handler is removed from both parts before being added to the chosen one, so
            // repeated presses arm it only once.
            _contentHeader.MouseLeftButtonUp -= Header_MouseLeftButtonUp;
            _clickableRectangle.MouseLeftButtonUp -= 
                Header_MouseLeftButtonUp;
            if (CollapseOnlyOnArrow)
            {
                _clickableRectangle.MouseLeftButtonUp += 
                    Header_MouseLeftButtonUp;
                return;
            }
            _contentHeader.MouseLeftButtonUp += 
                Header_MouseLeftButtonUp;
        }

        /// <summary>
        /// Leaving the target with the button held cancels the pending click, so a press released
        /// outside the target does not toggle.
        /// </summary>
        private void Header_MouseLeave(object sender, MouseEventArgs e)
        {
            _contentHeader.MouseLeftButtonUp -= Header_MouseLeftButtonUp;
            _clickableRectangle.MouseLeftButtonUp -= 
                Header_MouseLeftButtonUp;
        }

        private void Header_MouseLeftButtonUp(object sender, 
            MouseButtonEventArgs e)
        {
            // The up handler disarms itself, so every toggle needs a fresh press on the same
            // target.
            _contentHeader.MouseLeftButtonUp -= Header_MouseLeftButtonUp;
            _clickableRectangle.MouseLeftButtonUp -= 
                Header_MouseLeftButtonUp;
            // With IsCollapsable false the release changes nothing. Example: IsCollapsable true
            // and IsCollapsed false, a click sets IsCollapsed true, which enters Collapsed and
            // raises CollapsedChanged(this, true).
            if(IsCollapsable)
            {
                IsCollapsed = !IsCollapsed;
            }
        }

        private void updateCollapsableState()
        {
            if(IsCollapsable == true)
            {
                VisualStateManager.GoToState(this, "Collapsable", true);
                return;
            }
            // A panel that stops being collapsable is expanded: setting IsCollapsed to false fires
            // its change callback, which enters NotCollapsed and raises CollapsedChanged(this,
            // false) before NotCollapsable is entered.
            if(IsCollapsed == true)
            {
                IsCollapsed = false;
            }
            VisualStateManager.GoToState(this, "NotCollapsable", true);
        }

        private void updateCollapsedState()
        {
            if (IsCollapsed == true)
            {
                VisualStateManager.GoToState(this, "Collapsed", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "NotCollapsed", true);
            }
            // Subscribers receive the current IsCollapsed value; the event is also raised from
            // OnApplyTemplate, not only after clicks.
            if(CollapsedChanged != null)
            {
                CollapsedChanged(this, IsCollapsed);
            }
        }
    }
}
