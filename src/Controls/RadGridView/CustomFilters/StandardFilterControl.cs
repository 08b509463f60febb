/*
 * Filtering control variant styled by its own type key; the parameterless constructor supplies a
 * null column, so the base receives no column at construction.
 */
using Telerik.Windows.Controls.GridView;

namespace ZensaLix.CommandPlayer.Theme.Controls.RadGridView.CustomFilters
{
    public class StandardFilterControl : BaseFilterControl
    {
        public StandardFilterControl() : this(null) { }

        public StandardFilterControl(GridViewColumn column)
            : base(column)
        {            
            this.DefaultStyleKey = typeof(StandardFilterControl);
        }
    }
}
