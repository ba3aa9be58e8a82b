/*
 * WPF list view for the online appointments, whose ViewModel is the DataContext. A column header
 * click either flips the direction of the already-sorted column, or removes the arrow from the
 * previous column and sorts the new one ascending. It then calls SortierungAnwenden.
 * SortierAnzeigeSetzen puts the arrow template on the sorted column; the hosting wrapper calls it
 * when the view model raises its SortierAnzeigeSetzen event.
 */
using System.Windows;
using System.Windows.Controls;

namespace de.syriria.VB.Terminland
{
    public partial class ctlOnlineTermine : UserControl
    {
        public ctlOnlineTermine()
        {
            InitializeComponent();
        }

        public OnlineTermineViewModel ViewModel
        {
            // Returns null while DataContext is null, and throws InvalidCastException if it holds
            // another type.
            get { return (OnlineTermineViewModel)this.DataContext; }
        }

        private void ListView1_ColumnHeaderClick(object sender, RoutedEventArgs e)
        {
            // Headers without a Tag are not sortable, and clicks before a view model is assigned
            // are ignored.
            if (e.OriginalSource is GridViewColumnHeader column && column.Tag != null && ViewModel != null)
            {
                if (ViewModel.SortierSpalte == column)
                {
                    // wir sortieren genau die Spalte, die schon sortiert wurde :-) dann Richtung wechseln
                    ViewModel.SortierRichtung = ViewModel.SortierRichtung == System.ComponentModel.ListSortDirection.Ascending ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;
                }
                else
                {
                    // Pfeil von der vorhergehenden Spalte entfernen
                    if (ViewModel.SortierSpalte != null)
                    {
                        // Clearing the template removes the old arrow; the new column's arrow is
                        // set later through SortierAnzeigeSetzen.
                        ViewModel.SortierSpalte.Column.HeaderTemplate = null;
                    }

                    ViewModel.SortierSpalte = column;
                    ViewModel.SortierRichtung = System.ComponentModel.ListSortDirection.Ascending;
                }

                ViewModel.SortierungAnwenden();
            }
        }

        public void SortierAnzeigeSetzen()
        {
            var gridView = ListView1.View as GridView;
            if (ViewModel.SortierSpalte != null)
            {
                foreach (GridViewColumn col in gridView.Columns)
                {
                    if (col == ViewModel.SortierSpalte.Column)
                    {
                        if (ViewModel.SortierRichtung == System.ComponentModel.ListSortDirection.Ascending)
                        {
                            // Uses the control's ArrowUp and ArrowDown resources. The "as" cast
                            // yields null, meaning no arrow, if a resource is not a DataTemplate.
                            col.HeaderTemplate = this.Resources["ArrowUp"] as DataTemplate;
                        }
                        else
                        {
                            col.HeaderTemplate = this.Resources["ArrowDown"] as DataTemplate;
                        }

                        break;
                    }
                }
            }
        }
    }
}
