/*
 * Grid resizer that adds a HandleOrientation dependency property for its theme style to use. At
 * construction it merges its own theme dictionary and keeps the RadGridResizer default style key.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Orientation = System.Windows.Controls.Orientation;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    [Themable]
    public class RadGridResizerOriented : RadGridResizer
    {
        /// <summary>
        /// No default is given, so the value starts at the Orientation enum's default, Horizontal.
        /// </summary>
        public static readonly DependencyProperty HandleOrientationProperty = DependencyProperty.Register("HandleOrientation", typeof(Orientation), typeof(RadGridResizerOriented), new PropertyMetadata(HandleOrientationChanged));
        
        /// <summary>
        /// The change callback has an empty body, so setting HandleOrientation affects only what
        /// the style's bindings or triggers read from the property.
        /// </summary>
        private static void HandleOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Changes orientation of drag button
        /// </summary>
        [Description("Changes drag button orientation")]
        public Orientation HandleOrientation
        {
            get { return (Orientation)this.GetValue(HandleOrientationProperty); }
            set { this.SetValue(HandleOrientationProperty, value); }
        }
        public RadGridResizerOriented()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadGridResizerOriented.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadGridResizer);

        }
    }
}
