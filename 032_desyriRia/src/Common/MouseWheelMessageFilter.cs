/*
 * On each WM_MOUSEMOVE, remembers the window under the mouse and its topmost ancestor. On a wheel
 * message whose remembered ancestor is a registered form, it resends the wheel message to the
 * remembered window and swallows the original. All other messages pass on unchanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using de.syriRia.Windows;

namespace de.syriRia.Common
{
  /// <summary>
  /// Summary description for MouseWheelMessageFilter.
  /// </summary>
  public class MouseWheelMessageFilter : IMessageFilter
  {    
    private IntPtr mHandle = IntPtr.Zero;    
    private IntPtr mParentHandle = IntPtr.Zero;    
    private SortedList mFormList;

    public MouseWheelMessageFilter(SortedList formsList)
    {
      this.mFormList = formsList;
    }

    public bool PreFilterMessage(ref Message m)
    {
      switch(m.Msg)
      {
        case Controls.Window.WM_MOUSEMOVE:
          lock(this)
          {
            // The ancestor walk runs only when the hovered window changes, not on every move.
            if (this.mHandle != m.HWnd)
            {    
              this.mHandle = m.HWnd;
              this.mParentHandle = this.mHandle;
              IntPtr ptrTemp;
              do
              {
                // Climbs GetParent until it returns zero; the last non-zero handle is the
                // top-level window checked against the form list.
                ptrTemp = User32.GetParent(mParentHandle);
                if(ptrTemp == IntPtr.Zero)
                {
                  break;
                }
                else
                {
                  mParentHandle = ptrTemp;
                }
              } while(ptrTemp != IntPtr.Zero);
            }
          }
          break;
        // 522 is 0x20A, the same message code that is resent below.
        case 522:// WM_MOUSEWHEEL
          lock(this)
          {
            lock(mFormList)
            {
              if( this.mHandle != IntPtr.Zero && mFormList.ContainsKey( mParentHandle.ToInt32() ))
              {     
                if( User32.GetActiveWindow() == mParentHandle)                          
                {
                  // Sends the unchanged wParam and lParam straight to the window under the mouse,
                  // so the wheel acts there rather than on the window Windows would deliver it to.
                  User32.SendMessage( mHandle,(IntPtr)0x20A /* WM_MOUSEWHEEL */, m.WParam, m.LParam );
                }
                // True stops the message even when the form is not active, so inactive registered
                // forms receive no wheel input.
                return true;
              }
              break;
            }
          } 
          break;
      }
      return false;
    }
  }
}
