namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// Contains the row and column of a cell.
   /// </summary>
   public class MedicalViewerCellPosition
   {
      /// <summary>
      /// Constructs a new <see cref="MedicalViewerCellPosition"/> with the specified parameters.
      /// </summary>
      /// <param name="row">
      /// The cell row.
      /// </param>
      /// <param name="column">
      /// The cell column.
      /// </param>
      public MedicalViewerCellPosition(int row, int column)
      {
         // Note the argument order is row first, then column. Mixing up the two ints compiles
         // without error and silently transposes the position.
         _column = column;
         _row = row;
      }

      /// <summary>
      /// Gets the cell row.
      /// </summary>
      public int Row
      {
         get
         {
            return _row;
         }
      }

      /// <summary>
      /// Gets the cell column.
      /// </summary>
      public int Column
      {
         get
         {
            return _column;
         }
      }

      int _row;

      int _column;
   }
}
