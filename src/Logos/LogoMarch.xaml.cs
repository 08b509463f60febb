using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Logos
{
    /// <summary>
    /// Interaction logic for LogoMarch.xaml
    /// </summary>
    public partial class LogoMarch : Logo
    {
        /// <summary>
        /// Loads the logo paths and its Normal and White states.
        /// </summary>
        public LogoMarch()
        {
            this.InitializeComponent();    
        }
    }
}
