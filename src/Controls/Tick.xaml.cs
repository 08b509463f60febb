/*
 * Content control that merges the tick style dictionary into its own resources and keeps the plain
 * ContentControl default style key instead of a Tick-specific one.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class Tick : ContentControl
    {        
        public Tick()
        {
            ResourceDictionary resourceDict = new ResourceDictionary();
            resourceDict.Source =
              new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.Tick.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resourceDict);
            this.DefaultStyleKey = typeof(ContentControl);
        }
    }
}
