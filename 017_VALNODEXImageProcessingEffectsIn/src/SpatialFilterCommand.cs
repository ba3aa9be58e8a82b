/*
 * Wraps a spatial filter command whose kernel is the wrapped command's Matrix array. One Ctor
 * overload selects a predefined filter by enum value. The other rebuilds the command from divisor
 * and bias and carries over the current matrix. MatrixCount sizes the matrix, Matrix exposes it,
 * and Dimension is read-only here.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.SpatialFilterCmd")]
   [Guid("016511BE-B1BA-11CE-ABC6-F5B2E79D9E3F")]

   public class  SpatialFilterCommand: 
      RalteRex.ObjectSafety,
      ISpatialFilterCommand
   {
      Leadtools.ImageProcessing.Effects.SpatialFilterCommand _theObject;

      public SpatialFilterCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.SpatialFilterCommand();
      }

      internal SpatialFilterCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.SpatialFilterCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.SpatialFilterCommand) value;
         }
      }

      #region ISpatialFilterCommand Members

      /// <summary>
      /// The new command receives the current command's Matrix, so size and fill the matrix before
      /// this call. For example, after MatrixCount = 9 the array holds nine zeros, and Ctor(16, 0)
      /// builds a command with divisor 16, bias 0 and that array.
      /// </summary>
      void ISpatialFilterCommand.Ctor (int divisor, int bias)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.SpatialFilterCommand ( divisor, bias, _theObject.Matrix);
	   }

	   /// <summary>
	   /// Replaces the whole wrapped command with the predefined filter, so a matrix set up earlier
	   /// is not kept.
	   /// </summary>
	   void ISpatialFilterCommand.Ctor (VALNODEXImageProcessingEffectsInterop.SpatialFilterCommandPredefined predefined)
      {
		   _theObject = new Leadtools.ImageProcessing.Effects.SpatialFilterCommand ( (Leadtools.ImageProcessing.Effects.SpatialFilterCommandPredefined)predefined );
	   }

	   /// <summary>
	   /// Wraps the current Matrix array on every read; after a MatrixCount set, read it again to
	   /// see the new array.
	   /// </summary>
	   RalteRex.IInt32IndexProperty ISpatialFilterCommand.Matrix
      {
		   get
		   {
		     return new RalteRex.Int32IndexProperty(_theObject.Matrix);
         }
	   }

	   /// <summary>
	   /// Read-only here; it comes from the wrapped command.
	   /// </summary>
	   int ISpatialFilterCommand.Dimension
      {
		   get
		   {
		      return _theObject.Dimension;
         }
	   }

	   int ISpatialFilterCommand.Bias
      {
		   get
		   {
             return _theObject.Bias;
         }
		   set
		   {
             _theObject.Bias = value;
         }
	   }

	   int ISpatialFilterCommand.Divisor
      {
		   get
		   {
		      return _theObject.Divisor;
         }
		   set
		   {
             _theObject.Divisor = value;
         }
	   }

	   string ISpatialFilterCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// Setting replaces Matrix with a new zero-filled array of that length and drops all
	   /// previous entries; a negative value throws OverflowException from the allocation.
	   /// </summary>
	   int ISpatialFilterCommand.MatrixCount
      {
		   get
		   {
		     return _theObject.Matrix.Length;
         }
		   set
		   {
            _theObject.Matrix = new int[value];
         }
	   }

	   FendeNo.IRasterCommand ISpatialFilterCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
