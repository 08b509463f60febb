/*
 * A RadWindow that merges its own theme resource dictionary and adds two dependency properties,
 * header visibility and an error message, for use by bindings; it has no logic that reacts when
 * they change.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class RadWindowExtended : RadWindow
        {
        /// <summary>
        /// Header visibility defaults to Visible, so a window shows its header unless this is set;
        /// the error message defaults to null.
        /// </summary>
        public static readonly DependencyProperty HeaderVisibilityProperty = DependencyProperty.Register("HeaderVisibility", typeof(Visibility), typeof(RadWindowExtended), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register("ErrorMessage", typeof(string), typeof(RadWindowExtended), null);

        public RadWindowExtended()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadWindowExtended.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            // The default style key stays RadWindow, so the base window style is looked up while
            // the resources merged above are available within this window's scope.
            DefaultStyleKey = typeof(RadWindow);
            }

        /// <summary>
        /// Gets or sets the visibility of the window header
        /// </summary>
        [Description("Visibility of RadWindow Header")]
        public Visibility HeaderVisibility
            {
            get { return (Visibility)GetValue(HeaderVisibilityProperty); }
            set { SetValue(HeaderVisibilityProperty, value); }
            }

        /// <summary>
        /// Gets or sets the error message to be displayed
        /// </summary>
        [Description("Error message to be displayed")]
        public string ErrorMessage
            {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
            }
        }
    }
