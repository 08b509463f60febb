namespace ZensaLix.CommandPlayer.Theme.Icons
{
    /// <summary>
    /// Interaction logic for IconCalendar.xaml
    /// </summary>
    public partial class IconCalendar : Icon
    {
        /// <summary>
        /// Declares Normal, InMenu and DateTimePicker over a normal and a small canvas.
        /// </summary>
        public IconCalendar()
        {
            this.InitializeComponent();
        }
    }
}
