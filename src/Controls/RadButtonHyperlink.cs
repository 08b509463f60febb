/*
 * Button that opens NavigateUri when clicked, unless CodeUri marks the click as handled by other
 * code. The constructor merges its theme dictionary, keeps the RadButton style key and subscribes
 * its own Click handler. That handler checks CodeUri first, then lets IsValidUri filter the link
 * before passing it to iexplore.exe.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    //Rad button with hyperlink
    [Themable]
    public class RadButtonHyperlink : RadButton
    {
        public static readonly DependencyProperty NavigateUriProperty = DependencyProperty.Register("NavigateUri", typeof(string), typeof(RadButtonHyperlink), null);
        /// <summary>
        /// Defaults to false, so clicks open the link unless CodeUri is set.
        /// </summary>
        public static readonly DependencyProperty CodeUriProperty = DependencyProperty.Register("CodeUri", typeof(bool), typeof(RadButtonHyperlink), new PropertyMetadata(false));

        public RadButtonHyperlink()
        {
            //Add theme styles
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadButtonHyperlink.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resources);
            
            //Tell control to use above styles
            this.DefaultStyleKey = typeof(RadButton);
            
            //Add hander
            this.Click += new RoutedEventHandler(RadButtonHyperlink_Click);
        }

        void RadButtonHyperlink_Click(object sender, RoutedEventArgs e)
        {
            // With CodeUri true this handler does nothing, leaving navigation to other Click
            // subscribers.
            if (CodeUri) { return; }
            if (IsValidUri(this.NavigateUri)) { Process.Start("iexplore.exe", this.NavigateUri); }
        }

        [Description("Link url")]
        public string NavigateUri
        {
            get { return (string)this.GetValue(NavigateUriProperty); }
            set { this.SetValue(NavigateUriProperty, value); }
        }

        [Description("Uri opening code behind")]
        public bool CodeUri
        {
            get { return (bool)this.GetValue(CodeUriProperty); }
            set { this.SetValue(CodeUriProperty, value); }
        }

        /// <summary>
        /// Only opens valid http/https links
        /// </summary>
        private static bool IsValidUri(string uri)
        {
            // A null, relative or malformed string fails here before parsing. For example, a
            // string without a scheme is not absolute and is rejected.
            if (!Uri.IsWellFormedUriString(uri, UriKind.Absolute))
                return false;
            Uri parsedUri;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out parsedUri))
                return false;
            // Only http and https pass. An absolute ftp or file URI parses successfully but still
            // returns false.
            return parsedUri.Scheme == Uri.UriSchemeHttp || parsedUri.Scheme == Uri.UriSchemeHttps;
        }
    }
}
#pragma warning restore 1591
