/*
 * A RadRadioButton that merges its own theme resource dictionary into its Resources, making those
 * resources available in this element's scope, while still using the RadRadioButton default style
 * key; grouping and checking stay with the base class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class RadRadioToggleButton : RadRadioButton
        {
        public RadRadioToggleButton()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadRadioToggleButton.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadRadioButton);
            }
        }
    }
