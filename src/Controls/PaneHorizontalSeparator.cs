/*
 * User control with no logic of its own. Its appearance comes entirely from the XAML loaded by
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    /// <summary>
    /// Horizontal seperator for HomePanes
    /// </summary>
    public partial class PaneHorizontalSeparator : UserControl
    {
        public PaneHorizontalSeparator()
        {
            InitializeComponent();
        }   
    }
}
