/*
 * Drop-down button variant with no members beyond its constructor. The constructor merges its own
 * theme resource dictionary into the control's resources and keeps the RadDropDownButton default
 * style key.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    [Themable]
    public class RadDropDownButtonPanel : RadDropDownButton
    {
        public RadDropDownButtonPanel()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadDropDownButtonPanel.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadDropDownButton);
            
        }
    }
}
#pragma warning restore 1591
