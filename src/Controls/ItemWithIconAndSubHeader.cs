/*
 * Content control that carries an icon, a header and a sub header as dependency properties for its
 * theme style to display. It holds no logic of its own. The constructor merges its theme
 * dictionary and keeps the ContentControl style key, and the properties are plain get/set wrappers
 * with no defaults or change callbacks.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ZensaLix.CommandPlayer.Theme.Icons;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Item that shows icon, header and sub header.
    /// </summary>
    public class ItemWithIconAndSubHeader : ContentControl
    {
        /// <summary>
        /// Icon and IconSource are separate properties of the same Icon type. Neither is derived
        /// from the other, so each must be set on its own.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Icon), typeof(ItemWithIconAndSubHeader), null);
        public static readonly DependencyProperty IconSourceProperty = DependencyProperty.Register("IconSource", typeof(Icon), typeof(ItemWithIconAndSubHeader), null);
        /// <summary>
        /// Header is typed as object, so it can hold text or any other content, while SubHeader
        /// accepts only a string.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ItemWithIconAndSubHeader), null);
        public static readonly DependencyProperty SubHeaderProperty = DependencyProperty.Register("SubHeader", typeof(string), typeof(ItemWithIconAndSubHeader), null);

        public ItemWithIconAndSubHeader()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.ItemWithIconAndSubHeader.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);
            // Keeps the base ContentControl default style key rather than one for this type.
            this.DefaultStyleKey = typeof(ContentControl);
        }

        /// <summary>
        /// Screen Icon
        /// </summary>
        [Description("Icon")]
        public Icon Icon
        {
            get { return (Icon)this.GetValue(IconProperty); }
            set { this.SetValue(IconProperty, value); }
        }
        [Description("IconSource")]
        public Icon IconSource
        {
            get { return (Icon)this.GetValue(IconSourceProperty); }
            set { this.SetValue(IconSourceProperty, value); }
        }

        /// <summary>
        /// Displays header
        /// </summary>
        [Description("Header text")]
        public object Header
        {
            get { return base.GetValue(HeaderProperty); }
            set { base.SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Displays sub header
        /// </summary>
        [Description("SubHeader text")]
        public string SubHeader
        {
            get { return (string)base.GetValue(SubHeaderProperty); }
            set { base.SetValue(SubHeaderProperty, value); }
        }
    }
}
