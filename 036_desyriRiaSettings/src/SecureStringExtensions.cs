/*
 * Extension methods that convert a SecureString to a plain string and back, both treating null
 * input as empty.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;

namespace de.syriRia.Settings
{
    public static class SecureStringExtensions
    {
        public static string ToUnsecureString(this SecureString secureString)
        {
            if (secureString == null)
            {
                return string.Empty;
            }

            IntPtr unmanagedString = IntPtr.Zero;
            // The finally block zero-fills and frees the unmanaged copy even when reading it
            // throws, so the plain text does not stay in that buffer.
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(secureString);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }

        /// <summary>
        /// Null returns an empty SecureString that is still writable. Otherwise Aggregate appends
        /// each char to the seed and then makes the result read-only.
        /// </summary>
        public static SecureString ToSecureString(this string unsecureString)
        {
            if (unsecureString == null)
            {
                return new SecureString();
            }

            return unsecureString.Aggregate(
                new SecureString(),
                AppendChar,
                MakeReadOnly);
        }

        static SecureString MakeReadOnly(SecureString ss)
        {
            ss.MakeReadOnly();
            return ss;
        }

        static SecureString AppendChar(SecureString ss, char c)
        {
            ss.AppendChar(c);
            return ss;
        }
    }
}
