using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    //Toolbar toggle button
    [Themable]
    public class ToolbarToggleButton : RadToggleButton
    {
        /// <summary>
        /// No style dictionary is merged here, so styling comes only from the RadToggleButton key.
        /// </summary>
        public ToolbarToggleButton()
        {
            //Tell control to use RadToggleButton styles
            this.DefaultStyleKey = typeof(RadToggleButton);
        }
    }
}
#pragma warning restore 1591
