/*
 * Disposes an object when it is non-null and does nothing otherwise.
 */
using System;

namespace Leadtools.MedicalViewer
{
   internal abstract class PrivateUtilities
   {
      public static void CallDispose(IDisposable obj)
      {
         if (obj != null)
            obj.Dispose();
      }
   }
}
