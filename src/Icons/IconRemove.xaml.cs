/*
 * Icon control whose visuals come from its XAML markup, loaded at construction.
 */
namespace ZensaLix.CommandPlayer.Theme.Icons {
    public partial class IconRemove : Icon
    {
        public IconRemove()
        {
            this.InitializeComponent();
        }
    }
}
