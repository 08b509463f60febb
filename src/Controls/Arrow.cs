/*
 * Content control that shows a named visual state taken from its string State property, with
 * styles coming from a resource dictionary merged into its own resources at construction. Each
 * State change is pushed to the visual state manager as it happens. OnApplyTemplate replays the
 * current value, so a state set before the template existed still takes effect. A null State maps
 * to the Normal state.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class Arrow : ContentControl
    {
        public Arrow()
            : base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.Arrow.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(dict);
            // Theme style lookup uses the ContentControl key rather than Arrow's own type.
            this.DefaultStyleKey = typeof(ContentControl);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.SetVisualState(this.State);
        }

        #region State
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register
            ("State", typeof(string), typeof(Arrow),
            new PropertyMetadata(new PropertyChangedCallback(StateChanged)));
        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Arrow arrow = d as Arrow;
            arrow.OnStateChanged(e);
        }
        private void OnStateChanged(DependencyPropertyChangedEventArgs e)
        {
            SetVisualState((string)e.NewValue);
        }
        private void SetVisualState(string newState)
        {
            // State has no metadata default, so an unset property is null and shows Normal.
            if (newState == null)
            {
                VisualStateManager.GoToState(this, "Normal", true);
                return;
            }
            try
            {
                VisualStateManager.GoToState(this, newState, true);
            }
            catch (ArgumentNullException)
            {
                throw new ArgumentNullException("State not Found");
            }
        }
        [Description("String that determines state")]
        public string State
        {
            get { return (string)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }
        #endregion

    }
}
