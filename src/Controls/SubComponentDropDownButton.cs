/*
 * A RadDropDownButton that only sets the base drop-down button's default style key; it merges no
 * resources.
 */
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    [ThemableAttribute]
    public class SubcomponentDropDownButton : RadDropDownButton
        {
        public SubcomponentDropDownButton()
            {
            DefaultStyleKey = typeof(RadDropDownButton);
            }
        }
    }
