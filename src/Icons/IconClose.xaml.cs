/*
 * Icon control whose visuals come from its XAML markup, loaded at construction.
 */
namespace ZensaLix.CommandPlayer.Theme.Icons {
    public partial class IconClose : Icon
    {
        public IconClose()
        {
            this.InitializeComponent();
        }
    }
}
