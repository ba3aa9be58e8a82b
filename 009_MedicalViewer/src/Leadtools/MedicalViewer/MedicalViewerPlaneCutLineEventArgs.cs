using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerPlaneCutLineEventArgs class
   /// </summary>
   public class MedicalViewerPlaneCutLineEventArgs : EventArgs
   {
      #region private fields
      int    _cellIndex;    
      int    _cutLineIndex;
      int    _x;  
      int    _y;  
      MedicalViewerMouseButtons _button;
      #endregion
      #region constructor

      /// <summary>
      /// Initializes a new MedicalViewerPlaneCutLineEventArgs instance.
      /// </summary>
      /// <param name="cellIndex">An integer indicating the current cell index</param>      
      /// <param name="cutLineIndex">An integer indicating the current cut line index</param>        
      /// <param name="x">An integer indicating the current x-location of the mouse button</param>      
      /// <param name="y">An integer indicating the current y-location of the mouse button</param> 
      /// <param name="mouseButton">An MedicalViewerMouseButtons indicating the mouse button status</param>  
      public MedicalViewerPlaneCutLineEventArgs(int cellIndex, int cutLineIndex, int x, int y, MedicalViewerMouseButtons mouseButton)
      {
         _cellIndex     = cellIndex;
         _cutLineIndex  = cutLineIndex;
         _x = x;
         _y = y;
         _button = mouseButton;
      }
      #endregion

      #region public properties

      /// <summary>
      /// An integer indicating the current cell index
      /// </summary>
      public int CellIndex
      {
         get { return _cellIndex; }
      }
      /// <summary>
      /// An integer indicating the current cut line index
      /// </summary>
      public int CutLineIndex
      {
         // The index of the cut line involved in this event, within the cell given by CellIndex.
         get { return _cutLineIndex; }
      }
      /// <summary>
      /// An integer indicating the current mouse x-location
      /// </summary>
      public int X
      {
         get { return _x; }
      }
      /// <summary>
      /// An integer indicating the current mouse y-location
      /// </summary>
      public int Y
      {
         get { return _y; }
      }
      /// <summary>
      /// An MedicalViewerMouseButtons indicating the mouse button status
      /// </summary>
      public MedicalViewerMouseButtons Button
      {
         // The mouse button status as passed when the event was raised.
         get { return _button; }
      }
      #endregion
   } // End of class MedicalViewerPlaneCutLineEventArgs
} // namespace Leadtools.MedicalViewer
