/*
 * Body of a sync message, with one array per kind of entry. Each array field starts null and stays
 * null until it is set, so readers must check for null before iterating.
 */
using System.Xml.Serialization;

namespace de.syriRia.Settings.Terminland
{
  public class TLSyncBody
  {
    private TLAlert[] mAlertList;
    private TLStatus[] mStatusList;
    private TLAdd[] mAddList;
    private TLMap[] mMapList;
    private TLReplace[] mReplaceList;
    private TLDelete[] mDeleteList;

    /// <summary>
    /// With [XmlElement], each array item is written as its own Alert element, side by side.
    /// Without it, the items would be nested under one Alert wrapper and named after their type.
    /// </summary>
    [XmlElement]
    public TLAlert[] Alert
    {
      get { return mAlertList; }
      set { mAlertList = value; }
    }
    [XmlElement]
    public TLStatus[] Status
    {
      get { return mStatusList; }
      set { mStatusList = value; }
    }
    [XmlElement]
    public TLAdd[] Add
    {
      get { return mAddList; }
      set { mAddList = value; }
    }
    [XmlElement]
    public TLMap[] Map
    {
      get { return mMapList; }
      set { mMapList = value; }
    }
    [XmlElement]
    public TLReplace[] Replace
    {
      get { return mReplaceList; }
      set { mReplaceList = value; }
    }
    [XmlElement]
    public TLDelete[] Delete
    {
      get { return mDeleteList; }
      set { mDeleteList = value; }
    }
  }
}
