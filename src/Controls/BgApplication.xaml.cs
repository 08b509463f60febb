/*
 * User control whose constructor only loads its XAML-defined content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public partial class BgApplication : UserControl
    {
        public BgApplication()
        {
            InitializeComponent();
        }
    }
}
