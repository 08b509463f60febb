/*
 * Combo box variant that only adds styling. Its constructor merges its own theme resource
 * dictionary into the control's resources and keeps the RadComboBox default style key, adding no
 * other behavior to the base class.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    //RadComboBox used for multiSelect
    [Themable]
    public class RadComboBoxMultiSelect : RadComboBox
    {
        public RadComboBoxMultiSelect()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadComboBoxMultiSelect.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadComboBox);
        }
    }
}
#pragma warning restore 1591
