/*
 * Abstract base for user-control column filters that hand their result to the view through a Prism
 * event instead of applying it to the grid themselves. Prepare must run first, because it records
 * the bound column, its filter descriptor and the bound property path. Subclasses fill
 * addedFilters and removedFilters and then call PublishFilter, which publishes both lists with the
 * column descriptor, sets IsActive from whether anything was added and closes the hosting popup.
 * ClearFilter empties both lists and publishes that empty result. Enter calls the overridable
 * EnterKeyPressed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using CommonServiceLocator;
using Prism.Events;
using System.Linq;
using ZensaLix.CommandPlayer.Theme.Controls.RadGridView.CustomFilters.Events;
using GridViewColumn = Telerik.Windows.Controls.GridView.GridViewColumn;


namespace ZensaLix.CommandPlayer.Theme.Controls.RadGridView.CustomFilters
{
    public abstract class BaseFilterUserControl : UserControl, IFilteringControl
    {
        protected GridViewBoundColumnBase column;
        /// <summary>
        /// Filters to add and to remove on the next publish; both lists are passed to each
        /// published event.
        /// </summary>
        protected IList<IFilterDescriptor> addedFilters;
        protected IList<IFilterDescriptor> removedFilters;
        protected FilterDescriptor customFilterDescriptor;
        
        private IColumnFilterDescriptor columnDescriptor;
        private CustomFilterEvent customFilterEvent;
        private readonly IEventAggregator eventAggregator;

        public BaseFilterUserControl()
        {
            this.addedFilters = new List<IFilterDescriptor>();
            this.removedFilters = new List<IFilterDescriptor>();

            this.KeyDown += new KeyEventHandler(OnFilterKeyDown);

            // Resolved from the global service locator, so a locator must be configured before any
            // filter control is constructed.
            this.eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            customFilterEvent = eventAggregator.GetEvent<CustomFilterEvent>();
        }

        protected string BoundPropertyName
        {
            get;
            private set;
        }


        /// <summary>
        /// is the filter active
        /// </summary>
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(BaseFilterUserControl), new PropertyMetadata(false));
        
        /// <summary>
        /// Prepares the filtering control.
        /// </summary>
        /// <param name="column">The column.</param>
        public virtual void Prepare(GridViewColumn column)
        {
            // The column must be a GridViewBoundColumnBase; any other type leaves this.column null
            // and the next line throws.
            this.column = column as GridViewBoundColumnBase;
            this.columnDescriptor = this.column.ColumnFilterDescriptor;

            // Takes the binding path text, so a column bound to Owner.Name yields "Owner.Name".
            this.BoundPropertyName = this.column.DataMemberBinding.Path.Path;
        }

        /// <summary>
        /// By default this only closes the popup without publishing; override it to publish on
        /// Enter.
        /// </summary>
        protected virtual void EnterKeyPressed()
        {
            CloseFilter();
        }

        /// <summary>
        /// Pushes the current filter to the VIEW.  The VIEW provides the UI data source to send
        /// a PayLoad of message(s) to the Grid.
        /// </summary>
        protected void PublishFilter()
        {
            customFilterEvent.Publish(new GridViewFilteringEventArgs(this.addedFilters, this.removedFilters, this.columnDescriptor));
            // Two added filters give true and none gives false, even when removedFilters is not
            // empty.
            IsActive = addedFilters.Count() > 0;
            CloseFilter();
        }

        protected void ClearFilter()
        {
             // The lists are emptied before publishing, so subscribers receive an empty added set
             // and an empty removed set for this column.
             this.addedFilters.Clear();
             this.removedFilters.Clear();
             customFilterEvent.Publish(new GridViewFilteringEventArgs(this.addedFilters, this.removedFilters, this.columnDescriptor));
             IsActive = false;
             CloseFilter();
        }

        protected void CloseFilter()
        {
            Popup popup = this.ParentOfType<Popup>();
            if (popup != null)
            {
                popup.IsOpen = false;
            }
        }


        void OnFilterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                EnterKeyPressed();
            }
            else
            {
                e.Handled = false;
            }
        }
    }
}
