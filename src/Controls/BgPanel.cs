/*
 * Content control with no behavior of its own: its constructor merges a panel style dictionary
 * into its resources and keeps the ContentControl style key.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class BgPanel : ContentControl
    {
        public BgPanel()
            : base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.BgPanel.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(dict);
            this.DefaultStyleKey = typeof(ContentControl);
        }
    }
}
