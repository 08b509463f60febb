/*
 * Same pattern as the main-menu item: it merges a dedicated resource dictionary into its own
 * Resources and keeps the RadMenuItem default style key, adding no behavior of its own.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class RadMenuItemToggle : RadMenuItem
        {
        public RadMenuItemToggle()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadMenuItemToggle.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadMenuItem);
            }
        }
    }
