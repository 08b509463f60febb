using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// Pane group that records the last selected tab, so pinning all panes again can restore that
    /// selection.
    /// </summary>
    [ThemableAttribute]
    public class RadPaneGroupExtended : RadPaneGroup
        {
        #region Fields

        public static readonly DependencyProperty AdditionalOverflowContentProperty = DependencyProperty.Register("AdditionalOverflowContent", typeof(Control), typeof(RadPaneGroupExtended), null);
        
        private object _lastSelectedContent;
        private int _lastSelectedIndex;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets AdditionalOverflowContent.
        /// </summary>
        public Control AdditionalOverflowContent
            {
            get { return (Control)GetValue(AdditionalOverflowContentProperty); }
            set { SetValue(AdditionalOverflowContentProperty, value); }
            }

        /// <summary>
        /// Gets HidePin.
        /// </summary>
        public bool HidePin { get; set; }

        /// <summary>
        /// Gets or Sets IsPinned.
        /// </summary>
        public bool IsPinned
            {
            get
                {
                // The group counts as pinned only when it has no unpinned panes; an empty group
                // counts as pinned.
                return UnpinnedPanes.Count() == 0;
                }
            set
                {
                if (IsPinned != value)
                    {
                    if (value)
                        {
                        PinAllPanes();

                        //Selects the last selected panel after pinning
                        if (Items.Count > 1)
                            {
                            // Restoring is skipped for one item or none, because the selection is
                            // then either fixed or nothing.
                            SelectedIndex = LastSelectedIndex;
                            }
                        }
                    else
                        {
                        // Save the last selected index and upin the panels
                        LastSelectedIndex = SelectedIndex;
                        // The index is saved before unpinning, because unpinning can change
                        // SelectedIndex.
                        UnpinAllPanes();
                        }
                    }
                }
            }

        /// <summary>
        /// Gets or sets LastSelectedContent.
        /// </summary>
        public object LastSelectedContent
            {
            get
                {
                if (SelectedContent != null)
                    { return SelectedContent; }

                // Returns the stored content only while nothing is selected.
                return _lastSelectedContent;
                }
            set
                {
                _lastSelectedContent = value;
                }
            }

        /// <summary>
        /// Gets or sets the Last Selected Index
        /// </summary>
        public int LastSelectedIndex
            {
            get
                {
                // The last selected index can be greater than the current items count
                return Math.Min(_lastSelectedIndex, Items.Count - 1);
                }
            set
                {
                // Clamped to the range 0 to Count minus 1; with no items, Math.Max gives 0.
                _lastSelectedIndex = Math.Max(Math.Min(value, Items.Count - 1), 0);
                _lastSelectedContent = SelectedContent;
                }
            }

        #endregion Properties

        #region C'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadPaneGroupExtended" /> class.
        /// </summary>
        public RadPaneGroupExtended()
            {
            DefaultStyleKey = typeof(RadPaneGroup);
            // Items are empty during construction, so this always stores 0.
            LastSelectedIndex = SelectedIndex;
            }

        #endregion C'tor
        }
    }
