using System;
using System.Reflection;
using System.Windows.Forms;

namespace TestSupport
{
    /// <summary>Keys as the message loop hands them on, for the form tests of 004 and 032.</summary>
    internal static class KeyInput
    {
        /// <summary>One key: key down, character, key up, each offered to PreProcessMessage first. A letter's key code is its capital.</summary>
        public static void Press(Control control, char key)
        {
            foreach (int msg in new[] { 0x100, 0x102, 0x101 })
            {
                Message m = Message.Create(control.Handle, msg, (IntPtr)(msg == 0x102 ? key : char.ToUpperInvariant(key)), IntPtr.Zero);
                if (!control.PreProcessMessage(ref m))
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
            }
        }
    }
}
