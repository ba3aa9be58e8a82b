/*
 * One event entry of a sync message. Start and end are kept as raw strings and are not parsed
 * here. Customer, calendar and attributes come in as nested elements through XmlSerializer, and
 * every reference field stays null until it is set.
 */
using System.Xml.Serialization;

namespace de.syriRia.Settings.Terminland
{
  public class TLVEvent
  {
    private string mSource;
    private string mTarget;
    private string mDTStart;
    private string mDTEnd;
    private string mComment;
    private bool mBlock;
    private string mStatus;
    private TLCustomer mCustomer;
    private TLCalendar mCalendar;
    private TLAttribute[] mAttributeList;

    public string Source
    {
      get { return mSource; }
      set { mSource = value; }
    }
    public string Target
    {
      get { return mTarget; }
      set { mTarget = value; }
    }
    public string DTStart
    {
      get { return mDTStart; }
      set { mDTStart = value; }
    }
    public string DTEnd
    {
      get { return mDTEnd; }
      set { mDTEnd = value; }
    }
    public string Comment
    {
      get { return mComment; }
      set { mComment = value; }
    }
    /// <summary>
    /// Read from the XML as a boolean value; when the element is absent, it stays false.
    /// </summary>
    public bool Block
    {
      get { return mBlock; }
      set { mBlock = value; }
    }
    public string Status
    {
      get { return mStatus; }
      set { mStatus = value; }
    }

    public TLCustomer Customer
    {
      get { return mCustomer; }
      set { mCustomer = value; }
    }
    public TLCalendar Calendar
    {
      get { return mCalendar; }
      set { mCalendar = value; }
    }
    /// <summary>
    /// [XmlElement] lets attributes appear as repeated Attribute elements with no wrapper around
    /// them.
    /// </summary>
    [XmlElement]
    public TLAttribute[] Attribute
    {
      get { return mAttributeList; }
      set { mAttributeList = value; }
    }
  }
}
