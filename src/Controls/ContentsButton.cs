/*
 * Telerik button subclass that adds only a constructor: it merges its own style dictionary into
 * its resources and keeps RadButton as the theme style key.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class ContentsButton : RadButton
    {
        public ContentsButton():base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.ContentsButton.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(dict);
            this.DefaultStyleKey = typeof(RadButton);
        }
    }
}
