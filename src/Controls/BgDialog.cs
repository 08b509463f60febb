/*
 * Content control with no behavior of its own: its constructor merges a dialog background style
 * dictionary into its own resources and keeps the ContentControl style key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class BgDialog : ContentControl
    {
        public BgDialog()
            : base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.BgDialog.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(dict);
            this.DefaultStyleKey = typeof(ContentControl);
        }
    }
}
