/*
 * Turns a recognition error code into an OcrException, returning quietly on success or on four
 * codes treated as cancellation.
 */
namespace Leadtools.Forms.Ocr.Professional.Internal
{
using System;
using System.Text;

[CLSCompliant(false)]
static class ExceptionHelper
{
   static public void Check(tagRECERR code)
   {
      if (code == tagRECERR.SUCCESS)
         return;

      // Always ok. It indicates that a user-function cancelled the current operation.
      switch ((int)code)
      {
         case 313602:
         case (int)LEADOCR_STATUS.LEADOCR_E_PROGRESSABORT:
         case -2147171323:
         case -2147171322:
            break;
         default:
            // The message comes from ErrorHelper and the exception keeps the numeric code.
            throw new OcrException(ErrorHelper.GetString((int)code), (int)code);
      }

   }
}
}
