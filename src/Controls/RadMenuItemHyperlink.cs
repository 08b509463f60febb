using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Hyperlink styled menu item, shares all functionality with RadMenuItem
    /// </summary>
    [ThemableAttribute]
    public class RadMenuItemHyperlink :RadMenuItem
        {
        /// <summary>
        /// Gets or sets the link url
        /// </summary>
        public static readonly DependencyProperty NavigateUriProperty = DependencyProperty.Register("NavigateUri", typeof(string), typeof(RadMenuItemHyperlink), null);

        /// <summary>
        /// Gets or sets whether the uri is opened by code behind instead of the menu item
        /// </summary>
        public static readonly DependencyProperty CodeUriProperty = DependencyProperty.Register("CodeUri", typeof(bool), typeof(RadMenuItemHyperlink), new PropertyMetadata(false));

        /// <summary>
        /// C'tor
        /// </summary>
        public RadMenuItemHyperlink()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadMenuItemHyperlink.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadMenuItem);
            // The click handler is attached in the constructor, so every instance opens its link
            // on click unless CodeUri is set.
            Click += new RadRoutedEventHandler(RadMenuItemHyperlink_Click);
            }

        /// <summary>
        /// Opens the url in browser
        /// </summary>
        private void RadMenuItemHyperlink_Click(object sender, RoutedEventArgs e)
            {
            // When CodeUri is true, the item does nothing on click and the caller's own handler
            // must open the link.
            if (CodeUri)
                { return; }

            // Only absolute http or https links are started; anything else, including null or
            // empty, is ignored without an error.
            if (IsValidUri(NavigateUri))
                { Process.Start("iexplore.exe", NavigateUri); }
            }

        /// <summary>
        /// Gets or sets the link url
        /// </summary>
        [Description("Link url")]
        public string NavigateUri
            {
            get { return (string)GetValue(NavigateUriProperty); }
            set { SetValue(NavigateUriProperty, value); }
            }

        /// <summary>
        /// Gets or sets whether the uri is opened by code behind instead of the menu item
        /// </summary>
        [Description("Uri opening code behind")]
        public bool CodeUri
            {
            get { return (bool)GetValue(CodeUriProperty); }
            set { SetValue(CodeUriProperty, value); }
            }

        /// <summary>
        /// Checks whether the url is a valid http or https url
        /// </summary>
        private static bool IsValidUri(string uri)
            {
            // This rejects relative, malformed and null strings before TryCreate runs.
            if (!Uri.IsWellFormedUriString(uri, UriKind.Absolute))
                { return false; }

            Uri parsedUri;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out parsedUri))
                { return false; }

            // The scheme comparison is exact, so only the lowercase scheme names that Uri produces
            // will match.
            return parsedUri.Scheme == Uri.UriSchemeHttp || parsedUri.Scheme == Uri.UriSchemeHttps;
            }
        }
    }
