/*
 * Mutable holder for one status entry. TLSyncBody carries an array of these, and XmlSerializer
 * maps each public read/write property to a child element of the same name. Before any value is
 * set, the long fields are zero and the strings are null.
 */
namespace de.syriRia.Settings.Terminland
{
  public class TLStatus
  {
    private string mCmd;
    private long mCmdID;
    private long mCmdRef;
    private long mMsgRef;
    private long mData;
    private string mText;

    public string Cmd
    {
      get { return mCmd; }
      set { mCmd = value; }
    }
    public long CmdID
    {
      get { return mCmdID; }
      set { mCmdID = value; }
    }
    public long CmdRef
    {
      get { return mCmdRef; }
      set { mCmdRef = value; }
    }

    public long MsgRef
    {
      get { return mMsgRef; }
      set { mMsgRef = value; }
    }

    public long Data
    {
      get { return mData; }
      set { mData = value; }
    }

    public string Text
    {
      get { return mText; }
      set { mText = value; }
    }
  }
}
