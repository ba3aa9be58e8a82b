/*
 * Supplies the text of one list view column, given user data.
 */
namespace de.syriRia.Common
{
    public interface IListViewItem
    {
        string ColumnText(int index, object userData);
    }
}
