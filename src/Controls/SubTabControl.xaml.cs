/*
 * Tab control for nested tabs. Each instance merges the sub-tab style dictionary into its own
 * resources and keeps the base tab control's default style key, so it takes that look with the
 * merged overrides. Three plain dependency properties with no change callbacks hold tooltip text,
 * extra overflow content and tab strip visibility for the template to bind. After the template is
 * applied, the content background border is forced visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TabControl;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Lets Telerik's StyleManager apply its themes to this control.
    /// </summary>
    [ThemableAttribute]
    public class SubTabControl : RadTabControl
    {
        protected Border ContentBackground_InStyle;      

        public static readonly DependencyProperty DropDownToolTipTextDependency =
            DependencyProperty.Register("DropDownToolTipText", typeof(string), typeof(SubTabControl), new PropertyMetadata());

        [System.ComponentModel.Description("ToolTip text shown on tab dropdown menu")]
        public string DropDownToolTipText
        {
            get { return (string)GetValue(DropDownToolTipTextDependency); }
            set { SetValue(DropDownToolTipTextDependency, value); }
        }

        public static readonly DependencyProperty AdditionalOverflowContentDependency =
            DependencyProperty.Register("AdditionalOverflowContent", typeof(Control), typeof(SubTabControl), new PropertyMetadata());

        [System.ComponentModel.Description("Content shown beside scroll buttons when horizontal scrollbar visible")]
        public Control AdditionalOverflowContent
        {
            get { return (Control)GetValue(AdditionalOverflowContentDependency); }
            set { SetValue(AdditionalOverflowContentDependency, value); }
        }        

        /// <summary>
        /// No default is given, so the value starts as Visible, the first member of Visibility.
        /// </summary>
        public static readonly DependencyProperty TabStripVisibilityDependency =
            DependencyProperty.Register("TabStripVisibility", typeof(Visibility), typeof(SubTabControl), new PropertyMetadata());

        [System.ComponentModel.Description("Tab strip visibility")]
        public Visibility TabStripVisibility
        {
            get { return (Visibility)GetValue(TabStripVisibilityDependency); }
            set { SetValue(TabStripVisibilityDependency, value); }
        }
        
        public SubTabControl()
        {
            ResourceDictionary resourceDict = new ResourceDictionary();
            resourceDict.Source =
              new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.SubTabControl.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resourceDict);
            // With the base type as key, no separate default style for SubTabControl is needed.
            this.DefaultStyleKey = typeof(RadTabControl);          
        }
        
        public override void OnApplyTemplate()
        {            
            base.OnApplyTemplate();            
            // This is null when the template lacks a Border named ContentBackgroundElement, and
            // then nothing is changed.
            ContentBackground_InStyle = this.GetTemplateChild("ContentBackgroundElement") as Border;
            if (ContentBackground_InStyle != null) {
               ContentBackground_InStyle.Visibility = Visibility.Visible;
            }            
        }        

    }
}
