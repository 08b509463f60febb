using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Inherits from Teleriks PushPin class and supports custom icon
    /// </summary>
    public class PushpinExtended : Pushpin
    {
        /// <summary>
        /// Takes a control instance rather than an image. A WPF element can have only one visual
        /// parent, so one Icon instance cannot be shown on two pins at once.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Control), typeof(PushpinExtended), null);

        /// <summary>
        /// Merges the pin's own style dictionary, then keeps Pushpin as the default style key.
        /// </summary>
        public PushpinExtended()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.PushpinExtended.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);

            //Tell control to use above styles
            this.DefaultStyleKey = typeof(Pushpin);
        }

        /// <summary>
        /// Pushpin icon.
        /// </summary>
        [Description("Pushpin Icon")]
        public Control Icon
        {
            get { return (Control)base.GetValue(IconProperty); }
            set
            { base.SetValue(IconProperty, value);}
        }
    }
}
