namespace ZensaLix.CommandPlayer.Theme.Icons
{
    /// <summary>
    /// Interaction logic for IconClock.xaml
    /// </summary>
    public partial class IconClock : Icon
    {
        /// <summary>
        /// Declares Normal, InMenu and DateTimePicker over a normal and a small grid.
        /// </summary>
        public IconClock()
        {
            this.InitializeComponent();
        }
    }
}
