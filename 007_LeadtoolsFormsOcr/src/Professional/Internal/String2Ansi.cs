/*
 * Copies a string into a null-terminated ANSI buffer on the unmanaged heap, hands it to native
 * code as an sbyte pointer, and frees it on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
    // This class is used to marshal ANSI strings to unmanaged memory
    internal class String2Ansi : IDisposable
    {
        private IntPtr _handle;
        public String2Ansi(string value)
        {
            _handle = Marshal.StringToHGlobalAnsi(value);
        }

        private void Free()
        {
            if (_handle != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_handle);
                // Zeroing the handle makes a second Dispose do nothing instead of freeing twice.
                _handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// After Dispose the handle is zero, so this returns a null pointer, and pointers taken
        /// earlier are left dangling.
        /// </summary>
        public unsafe static implicit operator sbyte*(String2Ansi that)
        {
            return (sbyte*)that._handle.ToPointer();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Free();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    } // class String2Ansi
}
