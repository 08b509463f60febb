// Stand-in for the docking part of Telerik UI for WPF, which no registry here serves: pane
// groups are tab controls of panes, and pinning sets IsPinned on the panes.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// The container that holds the pane groups.
    /// </summary>
    public class RadDocking : ContentControl
    {
    }

    /// <summary>
    /// A pane: a tab of a RadPaneGroup that can be pinned or unpinned.
    /// </summary>
    public class RadPane : TabItem
    {
        public static readonly DependencyProperty IsPinnedProperty = DependencyProperty.Register("IsPinned", typeof(bool), typeof(RadPane), new PropertyMetadata(true));
        public static readonly DependencyProperty CanUserPinProperty = DependencyProperty.Register("CanUserPin", typeof(bool), typeof(RadPane), new PropertyMetadata(true));

        public bool IsPinned
        {
            get { return (bool)GetValue(IsPinnedProperty); }
            set { SetValue(IsPinnedProperty, value); }
        }

        public bool CanUserPin
        {
            get { return (bool)GetValue(CanUserPinProperty); }
            set { SetValue(CanUserPinProperty, value); }
        }

        /// <summary>
        /// The group the pane was last added to; it stays set while the pane shows elsewhere.
        /// </summary>
        public RadPaneGroup PaneGroup { get; internal set; }
    }

    /// <summary>
    /// A group of panes shown as tabs.
    /// </summary>
    public class RadPaneGroup : System.Windows.Controls.TabControl
    {
        /// <summary>
        /// The panes of the group that are not pinned.
        /// </summary>
        public IEnumerable<RadPane> UnpinnedPanes
        {
            get { return Items.OfType<RadPane>().Where(pane => !pane.IsPinned); }
        }

        public void PinAllPanes()
        {
            SetPinned(true);
        }

        public void UnpinAllPanes()
        {
            SetPinned(false);
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.NewItems != null)
            {
                foreach (RadPane pane in e.NewItems.OfType<RadPane>())
                {
                    pane.PaneGroup = this;
                }
            }
        }

        private void SetPinned(bool pinned)
        {
            foreach (RadPane pane in Items.OfType<RadPane>())
            {
                pane.IsPinned = pinned;
            }
        }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    /// <summary>
    /// The strip beside the docking area that holds unpinned panes.
    /// </summary>
    public class AutoHideArea : System.Windows.Controls.TabControl
    {
    }

    /// <summary>
    /// The splitter that resizes the docking area's parts.
    /// </summary>
    public class RadGridResizer : GridSplitter
    {
    }
}
