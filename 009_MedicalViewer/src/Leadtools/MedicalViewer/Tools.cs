/*
 * Static helpers for bit flags, for splitting a Keys value into a key code and a modifier mask and
 * rebuilding it, and for converting cursors to native icon handles and back.
 */
using System;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   internal static class Tools
   {
      public static void SetFlag(ref uint flags, uint value, bool set)
      {
         if (set)
            flags |= value;
         else
            flags &= ~value;
      }

      public static bool IsFlagged(uint flags, uint value)
      {
         // True only when every bit of value is set: flags 0x5 with value 0x6 gives false, and a
         // value of 0 always gives true.
         return (flags & value) == value;
      }

      public static int GetVK(Keys key)
      {
         // The low 16 bits hold the key code; Alt, Control and Shift sit above them in Keys, so
         // they are dropped here and read by GetMOD instead.
         return (int)key & 0xFFFF;
      }

      public static uint GetMOD(Keys key)
      {
         Keys m = key & Keys.Modifiers;

         uint mod = 0;

         if ((m & Keys.Alt) == Keys.Alt)
            mod |= (uint)MedicalViewerModifiers.Alt;

         if ((m & Keys.Control) == Keys.Control)
            mod |= (uint)MedicalViewerModifiers.Ctrl;

         if ((m & Keys.Shift) == Keys.Shift)
            mod |= (uint)MedicalViewerModifiers.Shift;

         return mod;
      }

      public static Keys GetKey(int vk, uint mod)
      {
         Keys m = Keys.None;

         if ((mod & (uint)MedicalViewerModifiers.Alt) == (uint)MedicalViewerModifiers.Alt)
            m |= Keys.Alt;

         if ((mod & (uint)MedicalViewerModifiers.Ctrl) == (uint)MedicalViewerModifiers.Ctrl)
            m |= Keys.Control;

         if ((mod & (uint)MedicalViewerModifiers.Shift) == (uint)MedicalViewerModifiers.Shift)
            m |= Keys.Shift;

         return (Keys)vk | m;
      }

      public static unsafe Cursor ConvertCursor(HICON__* value)
      {
         if (value != null)
            return new Cursor(new IntPtr(value));
         else
            return null;
      }

      public static unsafe HICON__* ConvertCursor(Cursor value)
      {
         if (value != null)
         {
            // CopyHandle returns a copy of the cursor handle, so the returned handle is separate
            // from the one the Cursor object holds.
            return (HICON__*)value.CopyHandle().ToPointer();
         }
         else
         {
            return null;
         }
      }
   }
}
