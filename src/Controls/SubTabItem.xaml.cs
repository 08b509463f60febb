/*
 * Tab item for nested tabs that merges the same sub-tab style dictionary as SubTabControl into its
 * resources and uses the base tab item's default style.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    [ThemableAttribute]
    public class SubTabItem : RadTabItem
    {        
        public SubTabItem()
        {
            ResourceDictionary resourceDict = new ResourceDictionary();
            resourceDict.Source =
              new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.SubTabControl.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resourceDict);
            this.DefaultStyleKey = typeof(RadTabItem);
        }
    }
}
