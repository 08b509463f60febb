/*
 * A RadMenuItem that merges its own theme resource dictionary into its Resources and keeps the
 * base RadMenuItem default style key, so the item uses the RadMenuItem style with the merged
 * resources available in its scope.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Custom styling for a main menu RadMenuItem
    /// </summary>
    [ThemableAttribute]
    public class RadMenuItemMainMenu : RadMenuItem
        {
        /// <summary>
        /// RadMenuItemMainMenu cTor
        /// </summary>
        public RadMenuItemMainMenu()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadMenuItemMainMenu.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadMenuItem);
            }
        }
    }
