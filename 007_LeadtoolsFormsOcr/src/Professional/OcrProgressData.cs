using System;
using Leadtools.Forms.Ocr;
using Leadtools.Codecs;
using Leadtools.Forms;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>Progress data shared during internal <see cref="OcrEngine"/> operations.</summary>
   /// <remarks>
   /// This class is used by the progress monitor callback.
   /// <note>You do not have to explicitly call any of the methods in this class. Internal LEADTOOLS
   /// OcrEngine methods *call* these methods once the progress monitor has started.
   /// </note>
   /// </remarks>
   /// <seealso cref="OcrProgressCallback"/>
   /// <seealso cref="OcrProgressStatus"/>
   public class OcrProgressData : MarshalByRefObject, IOcrProgressData
   {
      /// <summary>
      /// Zero-based page range and position reported to the progress callback; only the internal
      /// setters below change them.
      /// </summary>
      private int _firstPageIndex;
      private int _lastPageIndex;
      private int _currentPageIndex;
      private OcrProgressOperation _operation;
      /// <summary>
      /// Progress within the current operation, from 0 to 100, as passed to the callback.
      /// </summary>
      private int _percentage;
      /// <summary>
      /// Write-only for callers; the engine helper reads it after each callback to decide whether
      /// to abort.
      /// </summary>
      private OcrProgressStatus _status;

      /// <overloads>Used during an internal <see cref="OcrEngine"/> operation.</overloads>
      public virtual int FirstPageIndex
      {
         get { return _firstPageIndex; }
      }

      /// <overloads>Used during an internal <see cref="OcrEngine"/> operation.</overloads>
      public virtual int LastPageIndex
      {
         get { return _lastPageIndex; }
      }

      /// <overloads>Used during an internal <see cref="OcrEngine"/> operation.</overloads>
      public virtual int CurrentPageIndex
      {
         get { return _currentPageIndex; }
      }

      /// <overloads>Used during an internal <see cref="OcrEngine"/> operation.</overloads>
      public virtual int Percentage
      {
         get { return _percentage; }
      }

      /// <summary>Indicates whether to terminate the current operation in the engine.</summary>
      /// <remarks>Use this property to stop the internal <see cref="OcrEngine"/> operation:
      /// <code lang="C#">
      /// data.Status = OcrProgressStatus.Stop;
      /// </code>
      /// </remarks>
      /// <seealso cref="OcrProgressCallback"/>
      public virtual OcrProgressStatus Status
      {
         get { return _status; }
         set { _status = value; }
      }

      /// <summary>Public constructor.</summary>
      public OcrProgressData()
      {
      }

      /// <summary>
      /// Called once when monitoring starts, so that CurrentPageIndex can be reported inside the
      /// range.
      /// </summary>
      internal void SetPageIndices(int firstPageIndex, int lastPageIndex)
      {
         _firstPageIndex = firstPageIndex;
         _lastPageIndex = lastPageIndex;
      }

      /// <summary>
      /// BeginPage advances this by one per page, so it is relative to the value set before the
      /// first page.
      /// </summary>
      internal void SetCurrentPageIndex(int currentPageIndex)
      {
         _currentPageIndex = currentPageIndex;
      }

      internal void SetOperation(OcrProgressOperation operation)
      {
         _operation = operation;
      }

      /// <summary>
      /// Callers of this setter only raise the value within a manual operation, so callbacks see it
      /// grow.
      /// </summary>
      internal void SetPercentage(int percentage)
      {
         _percentage = percentage;
      }
   }
}
