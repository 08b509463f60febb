namespace ZensaLix.CommandPlayer.Theme.Icons
{
    /// <summary>
    /// Interaction logic for IconAdd.xaml
    /// </summary>
    public partial class IconAdd : Icon
    {
        /// <summary>
        /// Its XAML declares Normal, InMenu and GridHeader; other names have no effect.
        /// </summary>
        public IconAdd()
        {
            this.InitializeComponent();
        }
    }
}
