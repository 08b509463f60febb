using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
#pragma warning disable 1591
    //Toolbar button
    [Themable]
    public class ToolbarButton : RadButton
    {
        /// <summary>
        /// No style dictionary is merged here, so styling comes only from the RadButton key.
        /// </summary>
        public ToolbarButton()
        {
            //Tell control to use RadButton styles
            this.DefaultStyleKey = typeof(RadButton);
        }
    }
}
#pragma warning restore 1591
