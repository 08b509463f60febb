/*
 * Icon control that loads XAML markup whose bindings resolve against itself.
 */
using System.Windows;

namespace ZensaLix.CommandPlayer.Theme.Icons {
    public partial class IconFiltersEnable : Icon
    {
        public IconFiltersEnable()
        {
            // Set first so bindings created during loading already see it.
            this.DataContext = (object)this;
            this.InitializeComponent();
        }
    }
}
