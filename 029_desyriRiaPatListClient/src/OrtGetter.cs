using de.syriRia.Settings;

namespace de.syriRia.PatListClient
{
  /// <summary>
  /// Parses one serialized line into an OrtListOrt and hands back its OrtID as the id used by the
  /// list.
  /// </summary>
  public class OrtGetter : IDBObjectDeserializer
  {
    /// <summary>
    /// lässt instate xmlserializer verwenden, da das Objekt neuerdings ein
    /// DataSet enthält, welches sich nicht serialisieren lässt
    /// </summary>
    /// <param name="line"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public object Deserialize(string line, out int id)
    {
      OrtListOrt selectedItem = null;
      selectedItem = OrtListOrt.Deserialize(line); 

      id = selectedItem.OrtID;
      return selectedItem;
    }
  }
}
