using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Map control that merges its own style dictionary into its resources and adds toolbar
    /// content, tooltip and scale-margin properties for that style to bind to.
    /// </summary>
    [ThemableAttribute]
    public class RadMapExtended : RadMap
        {
        /// <summary>
        /// Gets or sets Additional content to be added in toolbar.
        /// </summary>
        public static readonly DependencyProperty AdditionalToolbarContentProperty = DependencyProperty.Register("AdditionalToolbarContent", typeof(UIElement), typeof(RadMapExtended), null);

        /// <summary>
        /// Gets or sets custom tooltip for zoom control
        /// </summary>
        public static readonly DependencyProperty ZoomBarTooltipProperty = DependencyProperty.Register("ZoomBarTooltip", typeof(string), typeof(RadMapExtended), null);

        /// <summary>
        /// Gets or sets custom tooltip for command control
        /// </summary>
        public static readonly DependencyProperty CommandBarTooltipProperty = DependencyProperty.Register("CommandBarTooltip", typeof(string), typeof(RadMapExtended), null);

        /// <summary>
        /// Gets or sets RadMap scale margin
        /// </summary>
        public static readonly DependencyProperty MapScaleMarginProperty = DependencyProperty.Register("MapScaleMargin", typeof(Thickness), typeof(RadMapExtended), null);

        public RadMapExtended()
            {
            // The dictionary is merged per instance in the constructor, so its resources override
            // the base map's theme resources for this control only.
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadMapExtended.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            // The default style key stays the base RadMap type, so the base theme template is used
            // and the merged dictionary only restyles it.
            DefaultStyleKey = typeof(RadMap);

            // Geo bounds span the full latitude and longitude range of the spatial reference, so
            // panning is limited to the whole world and to no smaller area.
            GeoBounds = new LocationRect(new Location(SpatialReference.MinLatitude, SpatialReference.MinLongitude), new Location(SpatialReference.MaxLatitude, SpatialReference.MaxLongitude));
            }

        /// <summary>
        /// Gets or sets Additional content to be added in toolbar.
        /// </summary>
        [Description("Additional items to be added to the toolbar")]
        public UIElement AdditionalToolbarContent
            {
            // Null unless set; the template must allow an empty toolbar slot.
            get
                {
                return (UIElement)GetValue(AdditionalToolbarContentProperty);
                }
            set
                {
                SetValue(AdditionalToolbarContentProperty, value);
                }
            }

        /// <summary>
        /// Gets or sets Zoom Bar Tooltip
        /// </summary>
        [Description("Zoom bar tooltip")]
        public string ZoomBarTooltip
            {
            get
                {
                return (string)GetValue(ZoomBarTooltipProperty);
                }
            set
                {
                SetValue(ZoomBarTooltipProperty, value);
                }
            }

        /// <summary>
        /// Gets or sets Command Bar Tooltip
        /// </summary>
        [Description("Command bar's (map layers) tooltip")]
        public string CommandBarTooltip
            {
            get
                {
                return (string)GetValue(CommandBarTooltipProperty);
                }
            set
                {
                SetValue(CommandBarTooltipProperty, value);
                }
            }

        /// <summary>
        /// Gets or sets RadMap scale margin
        /// </summary>

        [Description("Map scale's margin")]
        public Thickness MapScaleMargin
            {
            // Defaults to a zero thickness because the property is registered with no metadata.
            get
                {
                return (Thickness)GetValue(MapScaleMarginProperty);
                }
            set
                {
                SetValue(MapScaleMarginProperty, value);
                }
            }
        }
    }
