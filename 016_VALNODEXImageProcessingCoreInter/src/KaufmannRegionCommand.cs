/*
 * Wraps a Leadtools KaufmannRegionCommand for COM callers. It has no events. Each property reads
 * or writes the matching member of the single wrapped command. Points are converted through
 * RalteRex.Point with ToPoint and FromPoint, and the combine mode is cast by number between the
 * RalteRex and Leadtools enums. Ctor replaces the wrapped command, so values set before it are
 * lost.
 */
using System;
using System.Runtime.InteropServices; //ComVisible
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcCore.KaufmannRegionCmd")]
   [Guid("01651182-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class KaufmannRegionCommand : ObjectSafety, IKaufmannRegionCommand
   {
      /// <summary>
      /// The one library command read and written by every member here and handed out by
      /// RasterCommand.
      /// </summary>
      private Leadtools.ImageProcessing.Core.KaufmannRegionCommand _theObject;

      #region Object inizialization

      /// <summary>Initializes a new instance of the <see cref="KaufmannRegionCommand"/> class.</summary>
      public KaufmannRegionCommand()
         : base()
      {
         _theObject = new Leadtools.ImageProcessing.Core.KaufmannRegionCommand();
      }

      internal KaufmannRegionCommand(object theObject)
      {
         // Stores null as given; a wrong type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Core.KaufmannRegionCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Core.KaufmannRegionCommand)value; }
      }

      #endregion

      #region Non Method or Event Members

      void IKaufmannRegionCommand.Ctor(int radius, int minimumInput, int maximumInput, int regionThreshold,
         RalteRex.Point regionStart, bool removeHoles, RasterRegionCombineMode combineMode)
      {
         // Discards the current command for a new one built from these values; regionStart is
         // converted to the library point type first.
         _theObject = new Leadtools.ImageProcessing.Core.KaufmannRegionCommand(radius, minimumInput, maximumInput,
            regionThreshold, regionStart.ToPoint(), removeHoles, (Leadtools.RasterRegionCombineMode)combineMode);
      }

      RasterImage IKaufmannRegionCommand.KaufmannProcessedImage
      {
         get
         {
            // A null processed image is returned as null, not wrapped.
            if (_theObject.KaufmannProcessedImage == null)
            {
               return null;
            }
            else
            {
               return new RasterImage(_theObject.KaufmannProcessedImage);
            }
         }
      }

      RasterRegionCombineMode IKaufmannRegionCommand.CombineMode
      {
         get
         {
            // The cast converts by number, with no check that the value names a defined mode.
            return (RalteRex.RasterRegionCombineMode)_theObject.CombineMode;
         }
         set
         {
            _theObject.CombineMode = (Leadtools.RasterRegionCombineMode)value;
         }
      }

      int IKaufmannRegionCommand.PixelsCount
      {
         get 
         {
            // Read-only here: nothing in this class sets it, so the value comes from the library
            // command.
            return _theObject.PixelsCount;
         }
      }

      bool IKaufmannRegionCommand.RemoveHoles
      {
         get
         {
            return _theObject.RemoveHoles;
         }
         set
         {
            _theObject.RemoveHoles = value;
         }
      }

      RalteRex.Point IKaufmannRegionCommand.RegionStart
      {
         get
         {
            // The getter and setter convert through RalteRex.Point, so callers deal in the interop
            // type while the command keeps the library point.
            return RalteRex.Point.FromPoint(_theObject.RegionStart);
         }
         set
         {
            _theObject.RegionStart = value.ToPoint();
         }
      }

      int IKaufmannRegionCommand.RegionThreshold
      {
         get
         {
            return _theObject.RegionThreshold;
         }
         set
         {
            _theObject.RegionThreshold = value;
         }
      }

      int IKaufmannRegionCommand.MaximumInput
      {
         get
         {
            return _theObject.MaximumInput;
         }
         set
         {
            _theObject.MaximumInput = value;
         }
      }

      int IKaufmannRegionCommand.MinimumInput
      {
         get
         {
            return _theObject.MinimumInput;
         }
         set
         {
            _theObject.MinimumInput = value;
         }
      }

      int IKaufmannRegionCommand.Radius
      {
         get
         {
            return _theObject.Radius;
         }
         set
         {
            _theObject.Radius = value;               
         }
      }

      string IKaufmannRegionCommand.ToString()
      {
         return _theObject.ToString();
      }
      #endregion

      #region  IKaufmannRegionCommand Members
      FendeNo.IRasterCommand IKaufmannRegionCommand.RasterCommand
      {
         get 
         {
            // A new FendeNo.RasterCommand is built from the current TheObject at every read.
            return new FendeNo.RasterCommand(TheObject);
         }
      }
      #endregion
   }
}
