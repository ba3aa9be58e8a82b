/*
 * Answers a COM host's object-safety queries by reporting that no safety options are supported or
 * enabled, and by accepting an option change only when it turns on none of the masked bits.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   [Guid("99AA8BBB-80F7-4686-8F37-4A8C614F57A9")]
   [ComVisible(false)]
   [ClassInterface(ClassInterfaceType.None)]
   public class ObjectSafety : IObjectSafety
   {
      public const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
      public const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
      public const int S_OK = 0;
      public const int E_FAIL = unchecked((int)0x80004005);

      int IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
       {
          try
          {
             // Both outputs are zero, so neither of the flags defined above is ever reported for
             // any interface.
             pdwSupportedOptions = 0;
             pdwEnabledOptions = 0;
             return ObjectSafety.S_OK;
          }
          catch (Exception e)
          {
             throw e;
          }
       }

      int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
      {
         try
         {
            // Succeeds only if no masked bit is enabled: for example, mask 3 with enabled 0
            // returns S_OK, while mask 1 with enabled 1 returns E_FAIL.
            return (dwOptionSetMask & dwEnabledOptions) != 0 ? ObjectSafety.E_FAIL : ObjectSafety.S_OK;
         }
         catch (Exception e)
         {
            throw e;
         }
      }
   }
}
