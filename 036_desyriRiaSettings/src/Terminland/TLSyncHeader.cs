/*
 * Header of a sync message, holding version strings, session and message IDs, and source and
 * target locations that XmlSerializer maps to child elements.
 */
namespace de.syriRia.Settings.Terminland
{
  public class TLSyncHeader
  {
    private string mVerDTD;
    private string mVerProto;
    private string mSessionID;
    private long mMsgID;
    private TLSourceTargetItem mTarget;
    private TLSourceTargetItem mSource;


    /// <summary>
    /// Source and Target are created here, so a new header never has them null. This constructor
    /// has no parameters, which XmlSerializer needs.
    /// </summary>
    public TLSyncHeader()
    {
      Source = new TLSourceTargetItem();
      Target = new TLSourceTargetItem();
    }

    public string VerDTD
    {
      get { return mVerDTD; }
      set { mVerDTD = value; }
    }
    public string VerProto
    {
      get { return mVerProto; }
      set { mVerProto = value; }
    }
    public string SessionID
    {
      get { return mSessionID; }
      set { mSessionID = value; }
    }
    public long MsgID
    {
      get { return mMsgID; }
      set { mMsgID = value; }
    }
    public TLSourceTargetItem Target
    {
      get { return mTarget; }
      set { mTarget = value; }
    }
    public TLSourceTargetItem Source
    {
      get { return mSource; }
      set { mSource = value; }
    }
  }
}
