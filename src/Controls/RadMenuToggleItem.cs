/*
 * A RadMenuItem that keeps its icon's visual state in step with its checked state. The icon state
 * is first set once the template is applied and then again on every Checked and Unchecked event,
 * so an item that starts checked shows the checked look without waiting for a toggle.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using ZensaLix.CommandPlayer.Theme.Icons;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Custom styling for a toggling RadMenuItem
    /// </summary>
    [ThemableAttribute]
    public class RadMenuToggleItem : RadMenuItem
        {
        /// <summary>
        /// C'tor
        /// </summary>
        public RadMenuToggleItem()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadMenuToggleItem.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadMenuItem);

            // Both handlers only call setIcon, which reads IsChecked itself, so the event
            // arguments are not used.
            Checked += new RoutedEventHandler(RadMenuToggleItem_Checked);
            Unchecked += new RoutedEventHandler(RadMenuToggleItem_Unchecked);
            }

        /// <summary>
        /// OnApplyTemplate override
        /// </summary>
        public override void OnApplyTemplate()
            {
            base.OnApplyTemplate();
            setIcon();
            }


        /// <summary>
        /// Checked event handler
        /// </summary>
        private void RadMenuToggleItem_Checked(object sender, RoutedEventArgs e)
            {
            setIcon();
            }

        /// <summary>
        /// Unchecked event handler
        /// </summary>
        private void RadMenuToggleItem_Unchecked(object sender, RoutedEventArgs e)
            {
            setIcon();
            }

        /// <summary>
        /// Sets the icon state
        /// </summary>
        private void setIcon()
            {
            // Only an icon of the theme's Icon type has a State; any other icon content is left
            // alone. Checked maps to the MouseOver state and unchecked to InMenu.
            if (Icon != null && Icon is Icon)
                {
                (Icon as Icon).State = IsChecked ? "MouseOver" : "InMenu";
                }
            }
        }
    }
