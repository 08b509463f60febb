using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Custom styling for a RadSplitButton, that acts like a BreadCrumb part
    /// </summary>
    [ThemableAttribute]
    public class RadSplitButtonBreadCrumb : RadSplitButton
        {
        #region Fields

        /// <summary>
        /// Defaults to false; the style uses it to draw the first breadcrumb part differently.
        /// </summary>
        public static readonly DependencyProperty IsRootItemProperty = DependencyProperty.Register("IsRootItem", typeof(bool), typeof(RadSplitButtonBreadCrumb), null);

        #endregion Fields
        #region C'tor

        /// <summary>
        /// C'tor
        /// </summary>
        public RadSplitButtonBreadCrumb()
            {
            // Split button that forms one breadcrumb part; its look comes from the merged
            // dictionary.
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadSplitButtonBreadCrumb.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadSplitButton);
            }

        #endregion C'tor

        /// <summary>
        /// Gets or sets whether the button is the root item and should be slightly different from others
        /// </summary>
        [Description("Button is root item in BreadCrumb")]
        public bool IsRootItem
            {
            get { return (bool)GetValue(IsRootItemProperty); }
            set { SetValue(IsRootItemProperty, value); }
            }
        }
    }
