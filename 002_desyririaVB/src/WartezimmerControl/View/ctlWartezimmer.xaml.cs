/*
 * Code-behind for the waiting-room list view. Every handler reads its WartezimmerViewModel from
 * DataContext and forwards user actions to it. Header clicks are turned into property paths for
 * VM.Sort, and selection changes hand the VM a copied list of the selected items. The open context
 * menu lends the VM a callback for closing it. When the list loads, the header margin is cleared
 * and the columns are reordered, and column moves made by the user afterwards are reported through
 * UpdateColumnsIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using de.syriria.VB.Controls;
using de.syriria.VB.WartezimmerControl.ViewModel;
using de.syriRia.Settings;

namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// ctlWartezimmer.xaml
    /// </summary>
    public partial class ctlWartezimmer
    {
        #region Constructor
        public ctlWartezimmer()
        {
            InitializeComponent(); 
        }
        #endregion

        #region WartezimmerViewModel VM
        /// <summary>
        /// Cast on every access. It is null while no DataContext is set, and it throws
        /// InvalidCastException if the DataContext is of another type.
        /// </summary>
        private WartezimmerViewModel VM => (WartezimmerViewModel)DataContext;
        #endregion

        #region EventHandler - Click, KeyDown, ColumnHeaderClick etc.

        private void LnkError_Click(object sender, RoutedEventArgs e)
        {
            if (VM != null)
            {
                MessageBox.Show(VM.Error, "Fehler");
            }
        }

        private void listView1_ColumnHeaderClick(object sender, RoutedEventArgs e)
        {
            var column = (e.OriginalSource as GridViewColumnHeader)?.Column;

            if (column != null)
            {
                
                Binding b = column.DisplayMemberBinding as Binding;
                // The binding path takes precedence, and only columns without a
                // DisplayMemberBinding fall back to their header text. The switch then maps known
                // texts to sortable property paths. For example, a header "Raum" with no binding
                // becomes "Raum.Value", while any text not listed is passed to Sort unchanged.
                var path = b?.Path.Path ?? column.Header as string;
                string sortExpression = path;

                switch (path)
                {
                    case "Patient": 
                        sortExpression = "PatientDisplayName"; break;

                    case "Ext. Id":
                        sortExpression = "Patient.IdExtern"; break;

                    case "Untersucher": 
                        sortExpression = "Untersucher.Value"; break;
                    
                    case "Raum":
                        sortExpression = "Raum.Value"; break;

                    case "Nachricht eTerminal":
                        sortExpression = "NachrichtETerminal"; break;

                    case "Ankunftszeit": 
                        sortExpression = "Ankunft"; break;

                    case "Status": 
                        sortExpression = "PatientKategorie"; break;

                    case "Wartezeit": 
                        sortExpression = "WartezeitDisplay";break;
                }
                VM.Sort(sortExpression);
            }
        }

        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            if (VM != null)
            {
                // While the menu is open, the VM can close it by invoking this callback.
                VM.CloseContextMenuCallback = () => MyContextMenu.IsOpen = false;
            }
        }

        private void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            if (VM != null)
            {
                // Cleared on close, so the VM no longer reaches a menu that is not shown.
                VM.CloseContextMenuCallback = null;
                
            }
        }

        private void ListView1_Loaded(object sender, RoutedEventArgs e)
        {
            var listView = sender as ListView;

            // remove the ColumnsStackPanel's default margin of -2,-2
            RemoveDefaultGridViewHeaderRowPresenterMargin(listView);

            UpdateGridColumnsSettings((GridView)listView.View);
        }

        private void RemoveDefaultGridViewHeaderRowPresenterMargin(ListView listView)
        {
            GridViewHeaderRowPresenter columnHeaderPanel = VisualUtility.FindVisualChild<GridViewHeaderRowPresenter>(listView);

            if (columnHeaderPanel != null)
            {
                columnHeaderPanel.Margin = new Thickness();
            }
        }

        private void UpdateGridColumnsSettings(GridView grid)
        {
            if (grid == null)
                return;

            // Columns are reordered only once the VM and its model settings exist. The settings
            // value is used for nothing but this check.
            var settings = VM?.Model?.Settings;
            if (settings == null)
                return;


            // Detached around SortColumnsByIndex so that column moves made by this reordering do
            // not reach GridViewColumns_CollectionChanged. Only later moves, such as a header
            // dragged by the user, get recorded.
            grid.Columns.CollectionChanged -= GridViewColumns_CollectionChanged;
            grid.SortColumnsByIndex();
            grid.Columns.CollectionChanged += GridViewColumns_CollectionChanged;
        }

        private void GridViewColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Move actions update the stored order, and added or removed columns are ignored
            // here.
            if (e.Action == NotifyCollectionChangedAction.Move)
            {
                var columns = sender as GridViewColumnCollection;
                if (columns != null)
                    columns.UpdateColumnsIndex();
            }
        }

        private void ListView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listView = sender as ListView;
            // Nothing selected, or a sender that is not a ListView, sets SelectedItems to null
            // rather than to an empty list.
            if (listView != null && VM != null && listView.SelectedItems.Count > 0)
            {
                // Copied into a new list, so the VM holds a snapshot instead of the ListView's
                // live collection.
                var selectedItems = new List<object>();
                foreach (var item in listView.SelectedItems)
                    selectedItems.Add(item);

                VM.SelectedItems = selectedItems;
                // LastVisibleItem is scrolled into view once and then cleared, so later selection
                // changes do not jump back to it.
                if (VM.LastVisibleItem != null) // Hotfix  474361 ScrollItemIntoView when last waiting room item is selected
                {
                    listView.ScrollIntoView(VM.LastVisibleItem);
                    VM.LastVisibleItem = null;
                }
            }
            else if (VM != null)
                VM.SelectedItems = null;
        }

        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            // U focuses the practitioner combo and Z the filter combo. Other keys are ignored, and
            // e.Handled is never set.
            switch (e.Key)
            {
                case Key.U:
                    cmbPractitioner.Focus();
                    break;
                case Key.Z:
                    cmbFilter.Focus();
                    break;
            }
        }

        private void ListView1Item_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Neither the sender nor the clicked item is passed on to the VM.
            VM.RaiseAppointmentDoubleClick();
        }
        #endregion
    }
}
