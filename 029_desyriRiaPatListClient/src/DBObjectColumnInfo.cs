/*
 * Describes one list column, giving its key, header title, bound property name and starting pixel
 * width, all set once by the constructor.
 */
namespace de.syriRia.PatListClient
{
  public class DBObjectColumnInfo
  {
    public string Title { get; private set; }
    public ColumnKeys Tag { get; private set; }
    public string PropertyName { get; private set; }
    public int DefaultWidth { get; private set; }

    public DBObjectColumnInfo(ColumnKeys tag, string title, string propertyName, int defaultWidth)
    {
      Tag = tag;
      Title = title;
      PropertyName = propertyName;
      DefaultWidth = defaultWidth;
    }
  }
}
