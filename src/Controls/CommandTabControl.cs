/*
 * Telerik tab control subclass that loads its own style dictionary and adds a double-click
 * shortcut to the scroll buttons of its template. OnApplyTemplate looks up named template parts.
 * When the left or right scroll button exists, a mouse-down handler is attached that, on a
 * repeated click, jumps the tab strip to the first or last tab. DropDownToolTipText and
 * AdditionalOverflowContent are plain dependency properties with no change callbacks.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TabControl;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    [ThemableAttribute]
    public class CommandTabControl : RadTabControl
    {
        #region Dependency Properties
        public static readonly DependencyProperty DropDownToolTipTextDependency
            = DependencyProperty.Register("DropDownToolTipText", typeof(string), typeof(CommandTabControl), null);
        [Description("ToolTip text shown on tab dropdown menu")]
        public string DropDownToolTipText
        {
            get { return GetValue(DropDownToolTipTextDependency) as string; }
            set { SetValue(DropDownToolTipTextDependency, value); }
        }

        public static readonly DependencyProperty AdditionalOverflowContentDependency
            = DependencyProperty.Register("AdditionalOverflowContent", typeof(Control), typeof(CommandTabControl), null);
        [Description("Content shown beside scroll buttons when horizontal scrollbar visible")]
        public Control AdditionalOverflowContent
        {
            get { return GetValue(AdditionalOverflowContentDependency) as Control; }
            set { SetValue(AdditionalOverflowContentDependency, value); }
        }
        #endregion

        /// <summary>
        /// Named parts of the applied template, null when the template lacks a part or it has
        /// another type; only the scroll buttons are used in this class.
        /// </summary>
        protected DropDownMenu DropDownMenu_InStyle;
        protected ToggleButton DropDownButton_InStyle;
        protected RepeatButton RightScrollButton_InStyle, LeftScrollButton_InStyle;
        protected Border ContentBackground_InStyle;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            DropDownButton_InStyle = GetTemplateChild("DropDownButtonElement") as ToggleButton;
            DropDownMenu_InStyle = GetTemplateChild("DropDownMenuElement") as DropDownMenu;
            RightScrollButton_InStyle = GetTemplateChild("RightScrollButtonElement") as RepeatButton;
            LeftScrollButton_InStyle = GetTemplateChild("LeftScrollButtonElement") as RepeatButton;
            ContentBackground_InStyle = GetTemplateChild("ContentBackgroundElement") as Border;
            if (LeftScrollButton_InStyle != null)
            {
                // The repeat button marks mouse down handled, so the handler also takes handled
                // events.
                LeftScrollButton_InStyle.AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnLeftScrollButtonMouseDown), true);
            }
            if (RightScrollButton_InStyle != null)
            {
                RightScrollButton_InStyle.AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnRightScrollButtonMouseDown), true);
            }
        }
        
        private void OnLeftScrollButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A single press is left to the repeat button's own stepping; a ClickCount of 2 or
            // more, as in a double click, jumps to the first tab instead.
            if (e.ClickCount > 1)
            {
                Action scrollAction = () => this.ScrollIntoView(this.Items[0]);
                // The scroll is queued on the dispatcher so it runs after the current mouse-down
                // processing, including the repeat button's own handling of the press, has
                // finished.
                Dispatcher.BeginInvoke(scrollAction);
                // Marking the event handled keeps ordinary handlers further along the route from
                // reacting to the double click.
                e.Handled = true;
            }
        }

        private void OnRightScrollButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                // Example: with five tabs, a double click here scrolls Items[4], the last tab,
                // into view.
                Action scrollAction = () => this.ScrollIntoView(this.Items[this.Items.Count - 1]);
                Dispatcher.BeginInvoke(scrollAction);
                e.Handled = true;
            }
        }

        public CommandTabControl() : base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.CommandTabControl.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(dict);
            // Theme style lookup keeps the RadTabControl key rather than this subclass's own type.
            DefaultStyleKey = typeof(RadTabControl);
        }
    }
}
