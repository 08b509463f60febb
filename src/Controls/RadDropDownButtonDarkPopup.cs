/*
 * Drop-down button variant that only adds styling. Its constructor merges its own theme resource
 * dictionary into the control's resources and keeps the RadDropDownButton default style key, with
 * no other members beyond the base class.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    //Dropdown button with dark popup
    [Themable]
    public class RadDropDownButtonDarkPopup : RadDropDownButton
    {
        public RadDropDownButtonDarkPopup()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadDropDownButtonDarkPopup.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadDropDownButton);

        }
    }
}
#pragma warning restore 1591
