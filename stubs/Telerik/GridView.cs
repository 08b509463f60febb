// Stand-in for the grid filtering part of Telerik UI for WPF, which no registry here serves:
// columns, their filter descriptors and the filtering controls that a column's filter popup shows.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Data;

namespace Telerik.Windows.Data
{
    /// <summary>
    /// One condition of a filter.
    /// </summary>
    public interface IFilterDescriptor
    {
    }

    /// <summary>
    /// The filter of one grid column.
    /// </summary>
    public interface IColumnFilterDescriptor : IFilterDescriptor
    {
    }

    public class FilterDescriptor : IFilterDescriptor
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// A column of a grid.
    /// </summary>
    public class GridViewColumn : DependencyObject
    {
    }

    /// <summary>
    /// A column bound to one data member, with the filter set on it.
    /// </summary>
    public class GridViewBoundColumnBase : GridViewColumn
    {
        public IColumnFilterDescriptor ColumnFilterDescriptor { get; set; }

        public Binding DataMemberBinding { get; set; }
    }

    /// <summary>
    /// A control that a column's filter popup shows.
    /// </summary>
    public interface IFilteringControl
    {
        void Prepare(GridViewColumn column);

        bool IsActive { get; set; }
    }

    /// <summary>
    /// The filtering control of one column: applying a filter makes it active and clearing it makes
    /// it inactive.
    /// </summary>
    public class FilteringControl : Control, IFilteringControl
    {
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(FilteringControl), new PropertyMetadata(false));

        private GridViewColumn column;

        public FilteringControl(GridViewColumn column)
        {
            this.column = column;
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public void Prepare(GridViewColumn column)
        {
            this.column = column;
        }

        protected virtual void OnApplyFilter()
        {
            IsActive = column != null;
        }

        protected virtual void OnClearFilter()
        {
            IsActive = false;
        }
    }

    /// <summary>
    /// The filters added to and removed from a column.
    /// </summary>
    public class GridViewFilteringEventArgs : System.EventArgs
    {
        public GridViewFilteringEventArgs(IEnumerable<IFilterDescriptor> added, IEnumerable<IFilterDescriptor> removed, IColumnFilterDescriptor columnFilterDescriptor)
        {
            Added = added;
            Removed = removed;
            ColumnFilterDescriptor = columnFilterDescriptor;
        }

        public IEnumerable<IFilterDescriptor> Added { get; private set; }

        public IEnumerable<IFilterDescriptor> Removed { get; private set; }

        public IColumnFilterDescriptor ColumnFilterDescriptor { get; private set; }
    }
}
