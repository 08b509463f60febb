/*
 * Icon control whose visuals come from its XAML markup, loaded at construction.
 */
namespace ZensaLix.CommandPlayer.Theme.Icons {
    public partial class IconDateTime : Icon
    {
        public IconDateTime()
        {
            this.InitializeComponent();
        }
    }
}
