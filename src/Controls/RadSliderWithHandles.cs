/*
 * A RadSlider that merges its own theme resource dictionary and exposes four extra dependency
 * properties: content and tooltip text for an increase handle and a decrease handle. The class
 * only stores these values; none has a change callback, so any effect they have comes from
 * whatever binds to them.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class RadSliderWithHandles : RadSlider
        {
        /// <summary>
        /// All four are registered with no metadata, so they default to null until set.
        /// </summary>
        public static readonly DependencyProperty IncreaseHandleContentProperty = DependencyProperty.Register("IncreaseHandleContent", typeof(Control), typeof(RadSliderWithHandles), null);
        public static readonly DependencyProperty IncreaseHandleTooltipTextProperty = DependencyProperty.Register("IncreaseHandleTooltipText", typeof(string), typeof(RadSliderWithHandles), null);
        public static readonly DependencyProperty DecreaseHandleContentProperty = DependencyProperty.Register("DecreaseHandleContent", typeof(Control), typeof(RadSliderWithHandles), null);
        public static readonly DependencyProperty DecreaseHandleTooltipTextProperty = DependencyProperty.Register("DecreaseHandleTooltipText", typeof(string), typeof(RadSliderWithHandles), null);

        public RadSliderWithHandles()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadSliderWithHandles.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            // The merged resources live in this control's own Resources, while the default style
            // key stays RadSlider, so the base slider style is still the one looked up.
            DefaultStyleKey = typeof(RadSlider);
            }

        /// <summary>
        /// These wrappers read and write the dependency properties directly, so values set by
        /// binding, style or code all go through the same store.
        /// </summary>
        [Description("Content of increase handle button")]
        public Control IncreaseHandleContent
            {
            get { return (Control)GetValue(IncreaseHandleContentProperty); }
            set { SetValue(IncreaseHandleContentProperty, value); }
            }

        [Description("Tooltip of increase handle button")]
        public string IncreaseHandleTooltipText
            {
            get { return (string)GetValue(IncreaseHandleTooltipTextProperty); }
            set { SetValue(IncreaseHandleTooltipTextProperty, value); }
            }

        [Description("Content of decrease handle button")]
        public Control DecreaseHandleContent
            {
            get { return (Control)GetValue(DecreaseHandleContentProperty); }
            set { SetValue(DecreaseHandleContentProperty, value); }
            }

        [Description("Tooltip of decrease handle button")]
        public string DecreaseHandleTooltipText
            {
            get { return (string)GetValue(DecreaseHandleTooltipTextProperty); }
            set { SetValue(DecreaseHandleTooltipTextProperty, value); }
            }
        }
    }
