/*
 * Root of the XML message. XmlSerializer reads and writes it as a SyncML element whose SyncHdr and
 * SyncBody children map to Header and Body.
 */
using System.Xml.Serialization;

namespace de.syriRia.Settings.Terminland
{
  [XmlRoot("SyncML")]
  public class TLUpDownFile
  {
    private TLSyncHeader mHeader;
    private TLSyncBody mBody;

    [XmlElement(ElementName = "SyncHdr")]
    public TLSyncHeader Header
    {
      get { return mHeader; }
      set { mHeader = value; }
    }
    [XmlElement(ElementName = "SyncBody")]
    public TLSyncBody Body
    {
      get { return mBody; }
      set { mBody = value; }
    }
  }
}
