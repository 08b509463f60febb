/*
 * Custom column filter popups built on Telerik's FilteringControl. The constructor merges the
 * custom filter style dictionary and hooks key handling. Applying or clearing a filter runs the
 * base behavior first and then closes the popup that hosts the control, and Enter applies the
 * filter from the keyboard.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;


namespace ZensaLix.CommandPlayer.Theme.Controls.RadGridView.CustomFilters
{
    public abstract class BaseFilterControl : FilteringControl
   {      
      public BaseFilterControl(GridViewColumn column)
         : base(column)
      {
          ResourceDictionary resourceDict = new ResourceDictionary();
          resourceDict.Source = new Uri("/CommandPlayer.Theme;component/Controls/RadGridView/CustomFilters/Styles/CustomFilterStyles.xaml", UriKind.Relative);
          if (!base.Resources.MergedDictionaries.Contains(resourceDict))
          { 
            base.Resources.MergedDictionaries.Add(resourceDict);
          }

         this.KeyDown += new KeyEventHandler(OnFilterKeyDown);
      }

      /// <summary>
      /// The base call comes first so the filter is applied before the popup closes around it.
      /// </summary>
      protected override void OnApplyFilter()
      {
         base.OnApplyFilter();
         CloseFilter();
      }

      protected override void OnClearFilter()
      {
         base.OnClearFilter();
         CloseFilter();
      }

      /// <summary>
      /// Walks up the visual tree to the hosting Popup; when the control is not inside one, nothing
      /// happens.
      /// </summary>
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
            OnApplyFilter();
         }
         else
         {
            // Other keys are left unhandled so they keep routing to other handlers.
            e.Handled = false;
         }
      }

   } // end class
}
