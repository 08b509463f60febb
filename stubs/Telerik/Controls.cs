// Stand-in for the parts of Telerik UI for WPF that CommandPlayer.Theme uses, which no registry
// here serves. Each control derives from the nearest WPF control and adds only what the theme
// library calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Telerik.Windows
{
    /// <summary>
    /// Routed event data of the Rad controls.
    /// </summary>
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }
    }

    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows;

    /// <summary>
    /// Marks a control whose look a theme may replace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ThemableAttribute : Attribute
    {
    }

    public class RadButton : Button
    {
    }

    public class RadToggleButton : ToggleButton
    {
    }

    public class RadRadioButton : RadioButton
    {
    }

    public class RadSplitButton : Button
    {
    }

    /// <summary>
    /// A button that opens DropDownContent in a popup on each click and closes it on the next.
    /// </summary>
    public class RadDropDownButton : Button
    {
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register("DropDownContent", typeof(object), typeof(RadDropDownButton), null);
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(RadDropDownButton), new PropertyMetadata(false));

        public object DropDownContent
        {
            get { return GetValue(DropDownContentProperty); }
            set { SetValue(DropDownContentProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        protected override void OnClick()
        {
            base.OnClick();
            IsOpen = !IsOpen;
        }
    }

    /// <summary>
    /// A combo box whose item containers are RadComboBoxItems.
    /// </summary>
    public class RadComboBox : ComboBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadComboBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadComboBoxItem;
        }
    }

    public class RadComboBoxItem : ComboBoxItem
    {
    }

    public class RadContextMenu : ContextMenu
    {
    }

    public class RadSlider : Slider
    {
    }

    /// <summary>
    /// A value between Minimum and Maximum; the look comes from the style.
    /// </summary>
    public class RadNumericUpDown : RangeBase
    {
    }

    public class RadWindow : Window
    {
    }

    /// <summary>
    /// A menu item whose Click hands on RadRoutedEventArgs.
    /// </summary>
    public class RadMenuItem : MenuItem
    {
        public new event RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            if (Click != null)
            {
                Click(this, new RadRoutedEventArgs(MenuItem.ClickEvent, this));
            }
        }
    }

    /// <summary>
    /// A tab control whose item containers are RadTabItems.
    /// </summary>
    public class RadTabControl : System.Windows.Controls.TabControl
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTabItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTabItem;
        }

        /// <summary>
        /// Brings the tab of the given item into view.
        /// </summary>
        public void ScrollIntoView(object item)
        {
            FrameworkElement container = (item as FrameworkElement) ?? (ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement);
            if (container != null)
            {
                container.BringIntoView();
            }
        }
    }

    /// <summary>
    /// A tab whose OnSelected(RadRoutedEventArgs) runs each time it becomes selected.
    /// </summary>
    public class RadTabItem : TabItem
    {
        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            OnSelected(new RadRoutedEventArgs(e.RoutedEvent, this));
        }

        public virtual void OnSelected(RadRoutedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Data of a window's Closed event.
    /// </summary>
    public class WindowClosedEventArgs : EventArgs
    {
        public bool? DialogResult { get; set; }
    }

    /// <summary>
    /// Looks up the Rad controls' own strings. Only the map's source commands have one here;
    /// any other key is answered as it is.
    /// </summary>
    public static class LocalizationManager
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "MapOsmStandardCommand", "Standard" },
            { "MapOsmCycleCommand", "Cycle" },
            { "MapOsmTransportCommand", "Transport" },
            { "MapOsmHumanitarianCommand", "Humanitarian" },
        };

        public static string GetString(string key)
        {
            string value;
            return strings.TryGetValue(key, out value) ? value : key;
        }
    }

    /// <summary>
    /// Tree walks over elements.
    /// </summary>
    public static class ElementTreeExtensions
    {
        /// <summary>
        /// The nearest ancestor of type T: the visual parent, or the logical one where there is no
        /// visual parent (as for the child of a Popup); null if there is none.
        /// </summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            DependencyObject current = element == null ? null : GetParent(element);
            while (current != null && !(current is T))
            {
                current = GetParent(current);
            }
            return current as T;
        }

        /// <summary>
        /// Every visual descendant of type T, nearest first.
        /// </summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            Queue<DependencyObject> pending = new Queue<DependencyObject>();
            pending.Enqueue(element);
            while (pending.Count > 0)
            {
                DependencyObject current = pending.Dequeue();
                if (!(current is Visual || current is Visual3D))
                {
                    continue;
                }
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(current); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);
                    if (child is T)
                    {
                        yield return (T)child;
                    }
                    pending.Enqueue(child);
                }
            }
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            DependencyObject parent = null;
            if (element is Visual || element is Visual3D)
            {
                parent = VisualTreeHelper.GetParent(element);
            }
            return parent ?? LogicalTreeHelper.GetParent(element);
        }
    }
}

namespace Telerik.Windows.Controls.TabControl
{
    /// <summary>
    /// The menu that lists a tab control's tabs.
    /// </summary>
    public class DropDownMenu : ContextMenu
    {
    }
}
