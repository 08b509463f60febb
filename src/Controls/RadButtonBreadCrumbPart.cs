using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Plain-button breadcrumb part; unlike the split button, it merges no dictionary, so its look
    /// comes only from resources outside it.
    /// </summary>
    public class RadButtonBreadCrumbPart : RadButton
        {
        #region Fields

        /// <summary>
        /// Defaults to false; only the first part of a breadcrumb should set it.
        /// </summary>
        public static readonly DependencyProperty IsRootItemProperty = DependencyProperty.Register("IsRootItem", typeof(bool), typeof(RadButtonBreadCrumbPart), null);

        #endregion Fields

        #region C'tor

        /// <summary>
        /// C'tor
        /// </summary>
        public RadButtonBreadCrumbPart()
            {
            DefaultStyleKey = typeof(RadButton);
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
