using System.Windows;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{ 
#pragma warning disable 1591
    //Toolbar button with dropdown
    [Themable]
    public class ToolbarDropDownButton : RadDropDownButton
    {
        /// <summary>
        /// No style dictionary is merged here, so styling comes only from the RadDropDownButton
        /// key.
        /// </summary>
        public ToolbarDropDownButton()
        {
            //Tell control to RadDropDownButton styles
            this.DefaultStyleKey = typeof(RadDropDownButton);
        }
    }
}
#pragma warning restore 1591
