/*
 * Prism pub-sub event that carries grid filtering arguments from filter controls to their
 * subscribers.
 */
using Prism.Events;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace ZensaLix.CommandPlayer.Theme.Controls.RadGridView.CustomFilters.Events
{
    public class CustomFilterEvent : PubSubEvent<GridViewFilteringEventArgs>
    {
    }
}
