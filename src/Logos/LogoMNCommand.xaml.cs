using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Logos
{
    /// <summary>
    /// Interaction logic for LogoMNCommand.xaml
    /// </summary>
    public partial class LogoMNCommand : Logo
    {
        /// <summary>
        /// Its XAML declares no visual states, so setting State changes nothing.
        /// </summary>
        public LogoMNCommand()
        {
            this.InitializeComponent();
        }
    }
}
