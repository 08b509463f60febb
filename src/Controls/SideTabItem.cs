/*
 * A RadTabItem that runs an attached command when it becomes selected. It merges the same resource
 * dictionary as the side tab control and keeps the RadTabItem default style key.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class SideTabItem : RadTabItem
        {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(SideTabItem), null);

        public SideTabItem()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.SideTabControl.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadTabItem);
            }

        /// <summary>
        /// Gets or sets the tab click command
        /// </summary>
        [Description("Attached command")]
        public ICommand Command
            {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
            }

        /// <summary>
        /// Selection handler which calls the command binded to the tab
        /// </summary>
        public override void OnSelected(RadRoutedEventArgs e)
            {
            base.OnSelected(e);
            // The command is executed with a null parameter after the base selection handling, and
            // only when it is set and CanExecute with null returns true; this repeats on every
            // selection, not just the first.
            if (Command != null && Command.CanExecute(null))
                {
                Command.Execute(null);
                }
            }
        }
    }
