/*
 * Context menu that only adds styling. Its constructor merges the menu's own theme resource
 * dictionary into the control's resources and keeps the RadContextMenu default style key instead
 * of its own type.
 */
using System;
using Telerik.Windows.Controls;
using System.Windows;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    [Themable]
    public class DropDownContextMenu : RadContextMenu
    {
        public DropDownContextMenu()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.DropDownContextMenu.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadContextMenu);
        }
    }
}
#pragma warning restore 1591
