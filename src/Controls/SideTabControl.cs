/*
 * A RadTabControl that merges its own theme resources, adds three dependency properties (drop-down
 * tooltip text, extra overflow content and tab strip visibility) and, each time its template is
 * applied, finds a Border named ContentBackgroundElement and makes it visible. The Border
 * reference is kept in a protected field for derived types.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class SideTabControl : RadTabControl
        {
        #region Static Fields

        /// <summary>
        /// The fields end in Dependency rather than Property, but they register the names
        /// DropDownToolTipText, AdditionalOverflowContent and TabStripVisibility, which bindings
        /// and styles use. None has metadata, so the first two default to null and
        /// TabStripVisibility to Visible, the zero value of Visibility.
        /// </summary>
        public static readonly DependencyProperty DropDownToolTipTextDependency = DependencyProperty.Register("DropDownToolTipText", typeof(string), typeof(SideTabControl), null);
        public static readonly DependencyProperty AdditionalOverflowContentDependency = DependencyProperty.Register("AdditionalOverflowContent", typeof(Control), typeof(SideTabControl), null);
        public static readonly DependencyProperty TabStripVisibilityDependency = DependencyProperty.Register("TabStripVisibility", typeof(Visibility), typeof(SideTabControl), null);

        #endregion Static Fields

        #region Fields

        /// <summary>
        /// Null until the first template is applied, and stays null if the template lacks the named
        /// part or that part is not a Border.
        /// </summary>
        protected Border contentBackgroundInStyle;

        #endregion Fields

        #region C'tor
        /// <summary>
        /// C'tor
        /// </summary>
        public SideTabControl()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.SideTabControl.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadTabControl);
            }
        #endregion C'tor

        #region Methods

        /// <summary>
        /// OnApplyTemplate Override
        /// </summary>
        public override void OnApplyTemplate()
            {
            base.OnApplyTemplate();
            // The lookup runs again on each template change, replacing the previous reference; the
            // visibility is forced to Visible regardless of what the template set.
            contentBackgroundInStyle = GetTemplateChild("ContentBackgroundElement") as Border;
            if (contentBackgroundInStyle != null)
                {
                contentBackgroundInStyle.Visibility = Visibility.Visible;
                }
            }
        #endregion Methods

        #region Properties

        /// <summary>
        /// Gets or sets DropDownToolTipText.
        /// </summary>
        [Description("ToolTip text shown on tab dropdown menu")]
        public string DropDownToolTipText
            {
            get { return (string)GetValue(DropDownToolTipTextDependency); }
            set { SetValue(DropDownToolTipTextDependency, value); }
            }

        /// <summary>
        /// Gets or sets the additional overflow content.
        /// </summary>
        [Description("Content shown beside scroll buttons when horizontal scrollbar visible")]
        public Control AdditionalOverflowContent
            {
            get { return (Control)GetValue(AdditionalOverflowContentDependency); }
            set { SetValue(AdditionalOverflowContentDependency, value); }
            }

        [Description("Tab strip visibility")]
        public Visibility TabStripVisibility
            {
            get { return (Visibility)GetValue(TabStripVisibilityDependency); }
            set { SetValue(TabStripVisibilityDependency, value); }
            }
        #endregion Properties
        }
    }
