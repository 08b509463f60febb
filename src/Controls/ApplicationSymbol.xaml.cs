/*
 * User control whose constructor does nothing but load the content defined in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public partial class ApplicationSymbol : UserControl
    {
        public ApplicationSymbol()
        {
            InitializeComponent();
        }
    }
}
