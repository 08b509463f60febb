/*
 * Icon control whose visuals come from its XAML markup, loaded at construction.
 */
namespace ZensaLix.CommandPlayer.Theme.Icons {
    public partial class IconDropImpossible : Icon
    {
        public IconDropImpossible()
        {
            this.InitializeComponent();
        }
    }
}
