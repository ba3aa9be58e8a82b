using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
  /// <summary>
  /// Summary description for MessageToEvent.
  /// </summary>
  public class MessageToEvent : IMessageFilter
  {
    public event EventHandler ActiveThemeChanged;

      /// <summary>
      /// The constructor is private so that instances come only from Enable, which registers the
      /// filter.
      /// </summary>
      private MessageToEvent()
    {      
    }

    public static MessageToEvent Enable()
    {
      MessageToEvent mte = new MessageToEvent();
      Application.AddMessageFilter(mte);
      return(mte);
    }

    public void Disable()
    {
      Application.RemoveMessageFilter(this);
    }

    public bool PreFilterMessage(ref Message m)
    {
      // 0x031A is WM_THEMECHANGED. The handler runs on the UI thread inside the message loop.
      if(m.Msg == 0x031a /*WM_THEMECHANGED*/ && ActiveThemeChanged != null)
      {
        ActiveThemeChanged(this, new EventArgs());
      }
      // Always allow message to continue to the next filter control
      return false;
    }
  }
}
