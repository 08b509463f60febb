/*
 * Turns a CheckBox placed inside a RadComboBoxItem into the item's multi-select toggle. Each check
 * or uncheck climbs the visual tree to the item container, sets its IsSelected, and copies that
 * state to the item's DataItem IsChecked. It then counts the checked DataItems in the owning
 * combo's ItemsSource and writes a caption: the one item's Text, or a count built from
 * MultipleSelectionText. ForceSelection then moves the combo's SelectedIndex to the toggled item,
 * or to -1 when nothing is checked. The code expects item content to be DataItem and ItemsSource
 * to be an ObservableCollection<DataItem>.
 */
using ZensaLix.CommandPlayer.Theme.Controls;
using ZensaLix.CommandPlayer.Theme.EntityObjects;
using ZensaLix.CommandPlayer.Theme.Localization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interactivity;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Behaviors
{
    public class RadComboBoxMultiSelectionBehavior : Behavior<CheckBox>
    {
        /// <summary>
        /// Used as a composite format string whose argument 0 is the number of checked items.
        /// </summary>
        public static DependencyProperty MultipleSelectionTextProperty = 
            DependencyProperty.Register("MultipleSelectionText", typeof(string), typeof(RadComboBoxMultiSelectionBehavior), new PropertyMetadata(ThemeStrings.MultiSelectComboBox_MultipleItemsSelected));

        public string MultipleSelectionText
        {
            get { return GetValue(MultipleSelectionTextProperty) as string; }
            set { SetValue(MultipleSelectionTextProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            // Set the CheckBoxes events to handle the item selected change
            AssociatedObject.Checked += OnCheckBoxChecked;
            // Both handlers follow the same path and differ only in the IsSelected value they set.
            AssociatedObject.Unchecked += OnCheckBoxUnchecked;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            // Remove the item selected change events
            AssociatedObject.Checked -= OnCheckBoxChecked;
            AssociatedObject.Unchecked -= OnCheckBoxUnchecked;
        }

        private void OnCheckBoxChecked(object sender, RoutedEventArgs e)
        {
            RadComboBoxItem selectedItem = GetSelectedItem(sender as DependencyObject);
            selectedItem.IsSelected = true;
            SetSelectionBoxItemText(selectedItem);
        }

        private void OnCheckBoxUnchecked(object sender, RoutedEventArgs e)
        {
            RadComboBoxItem selectedItem = GetSelectedItem(sender as DependencyObject);
            selectedItem.IsSelected = false;
            SetSelectionBoxItemText(selectedItem);
        }

        /// <summary>
        /// Each call moves up one visual parent until a RadComboBoxItem is found, so the CheckBox
        /// must sit inside an item container.
        /// </summary>
        private RadComboBoxItem GetSelectedItem(DependencyObject d)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(d);
            if (parent is RadComboBoxItem)
            {
                return (RadComboBoxItem)parent;               
            }
            return GetSelectedItem(parent);            
        }

        private void SetSelectionBoxItemText(RadComboBoxItem selectedItem)
        {
            DataItem selectedDataItem = selectedItem.Content as DataItem;

            // update the IsChecked for the selected DataItem
            selectedDataItem.IsChecked = selectedItem.IsSelected;

            // If the owner is not a RadComboBoxMultiSelect, the cast gives null and only IsChecked
            // is updated.
            RadComboBoxMultiSelect owningCombo = ItemsControl.ItemsControlFromItemContainer(selectedItem) as RadComboBoxMultiSelect;

            if (owningCombo != null)
            {
                // The Where query is deferred, so each Count() and First() below evaluates it
                // again against the current IsChecked values.
                IEnumerable<DataItem> selectedItems = (owningCombo.ItemsSource as ObservableCollection<DataItem>).Where(di => di.IsChecked);

                // Sets the SelectionText to the selected item
                if (selectedItems.Count() == 1)
                {
                    // Example: with only A checked, A's caption becomes A's Text and A is
                    // selected; checking B then gives a count of 2, so B gets the formatted
                    // caption and the combo's SelectedIndex moves to B.
                    selectedDataItem.SelectionText = selectedItems.First().Text;
                    ForceSelection(owningCombo, selectedDataItem, true); // count of 1, force selection on the first item
                }
                else if (selectedItems.Count() > 1)
                {
                    selectedDataItem.SelectionText = string.Format(MultipleSelectionText, selectedItems.Count());                                        
                    ForceSelection(owningCombo, selectedDataItem, true); // count more than 1, force selection on the multi text
                }
                else
                {
                    // When nothing is checked, the captions are cleared and ForceSelection with
                    // false clears the combo's selection.
                    foreach (DataItem dataItem in owningCombo.Items)
                    {
                        dataItem.SelectionText = string.Empty;    
                        ForceSelection(owningCombo, selectedDataItem, false); // count of 0, force unselect
                    }
                }
            }                        
        }

        /// <summary>
        /// The container index is written only when it differs from the current SelectedIndex; with
        /// select false the index is set to -1 whatever it was.
        /// </summary>
        private void ForceSelection(RadComboBoxMultiSelect rcb, DataItem item, bool select)
        {
            RadComboBoxItem comboItem = rcb.ItemContainerGenerator.ContainerFromItem(item) as RadComboBoxItem;
            int index = rcb.ItemContainerGenerator.IndexFromContainer(comboItem);
            if (select && rcb.SelectedIndex != index)
            {
                rcb.SelectedIndex = index;
            }   
            else if (!select)
            {
                // -1 leaves the combo with no selected item.
                rcb.SelectedIndex = -1;
            }
        }
    }
}
