/*
 * Radio button that a click can also clear: checked becomes unchecked, while unchecked or
 * indeterminate becomes checked. The base click handling is skipped, so the Click event and any
 * Command are not raised.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class UncheckableRadioButton : RadioButton
    {
        public UncheckableRadioButton()
        {
            DefaultStyleKey = typeof(RadioButton);
        }


        protected override void OnClick()
        {
            if (IsChecked == true)
            {
                IsChecked = false;
            }
            else if (IsChecked == false)
            {
                IsChecked = true;
            }
            else if (IsChecked == null)
            {
                IsChecked = true;
            }
        }
    }
}
