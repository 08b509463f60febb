/*
 * Filtering control variant that looks up its style by its own type; the parameterless constructor
 * passes a null column to the base.
 */
using Telerik.Windows.Controls.GridView;

namespace ZensaLix.CommandPlayer.Theme.Controls.RadGridView.CustomFilters
{
    public class SingleFilterControl : BaseFilterControl
    {
        public SingleFilterControl() : this(null) { }
        public SingleFilterControl(GridViewColumn column)
            : base(column)
        {
            this.DefaultStyleKey = typeof(SingleFilterControl);
        }
    }
}
