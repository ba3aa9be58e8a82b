/*
 * Wraps a Leadtools ColorResolutionCommand for COM callers and adds staging for two arrays: a
 * palette and the pixel data of each Data callback. Callers size the palette with PaletteCount,
 * reach it through Palette, then pass it at construction through Ctor or push it with SetPalette;
 * GetPalette pulls the command's palette back into the same buffer. Run executes the command on
 * the Leadtools image behind a RalteRex image. After EnableEvent subscribes to the Leadtools Data
 * event, each callback copies the reported lines into _data, raises OnData and copies the
 * handler's cancel flag back to the Leadtools event arguments.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The ColorResolutionCommand class lets you select any possible color bit 
   /// depth of a raster image.</p>
   /// </summary>
   ///
   [Guid("01651261-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.ClrResolutionCmd")]
   [ComSourceInterfaces(typeof(IColorResolutionCommandEvents))]
   [ComVisible(true)]
   public class ColorResolutionCommand :  RalteRex.ObjectSafety, IColorResolutionCommand
   {
#region private data members

      private Leadtools.ImageProcessing.ColorResolutionCommand  _theObject;
      /// <summary>
      /// Staged palette shared by Ctor, GetPalette, SetPalette, Palette and PaletteCount; it stays
      /// null until PaletteCount is set or GetPalette runs.
      /// </summary>
      private RasterColor[]  _palette;

      /// <summary>
      /// Copy of the pixel bytes from the most recent Data callback, replaced on every callback and
      /// read through Data and DataCount.
      /// </summary>
      private byte[]  _data;
      /// <summary>
      /// Raised from MyColorResolutionCommandDataEventHandler, which only runs after
      /// EnableEvent(OnData) has subscribed it to the Leadtools Data event.
      /// </summary>
      public event ColorResolutionCommandDataDelegate OnData;

#endregion
#region Constructors


      public ColorResolutionCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.ColorResolutionCommand();
      }



      internal ColorResolutionCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.ColorResolutionCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.ColorResolutionCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Builds a new command from the given settings plus the staged palette, so the palette must
      /// be sized and filled before this call if one is to be passed; a null palette is passed as
      /// null.
      /// </summary>
      void IColorResolutionCommand.Ctor(ColorResolutionCommandMode mode,
         int bitsPerPixel,
         RalteRex.RasterByteOrder order,
         RalteRex.RasterDitheringMethod ditheringMethod,
         ColorResolutionCommandPaletteFlags paletteFlags) 
      {
         try
         {
            this._theObject =  new Leadtools.ImageProcessing.ColorResolutionCommand(
               (Leadtools.ImageProcessing.ColorResolutionCommandMode)mode,
               bitsPerPixel,
               (Leadtools.RasterByteOrder)order,
               (Leadtools.RasterDitheringMethod)ditheringMethod,
               (Leadtools.ImageProcessing.ColorResolutionCommandPaletteFlags)paletteFlags,
               _palette == null ? null : _palette);
         }
         catch (Exception ex)
         {
            // Any failure from the Leadtools constructor reaches the COM caller as an
            // ArgumentException that carries only the original message.
            throw new ArgumentException(ex.Message);
         }
      }

#endregion
#region ILeadOwned Members

      ColorResolutionCommandPaletteFlags IColorResolutionCommand.PaletteFlags 
      {
         get 
         {
            return (ColorResolutionCommandPaletteFlags)
            (
                     this._theObject.PaletteFlags
            );
         }
         set 
         {
            this._theObject.PaletteFlags = 
               (Leadtools.ImageProcessing.ColorResolutionCommandPaletteFlags)value;
         }
      }
#endregion
#region ILeadDithered Members

      RalteRex.RasterDitheringMethod IColorResolutionCommand.DitheringMethod 
      {
         get 
         {
            return (RalteRex.RasterDitheringMethod)
            (
                     this._theObject.DitheringMethod
            );
         }
         set 
         {
            this._theObject.DitheringMethod = 
               (Leadtools.RasterDitheringMethod)value;
         }
      }
#endregion
#region ILeadBitOrdered Members

      RalteRex.RasterByteOrder IColorResolutionCommand.Order 
      {
         get 
         {
            return (RalteRex.RasterByteOrder)
            (
                     this._theObject.Order
            );
         }
         set 
         {
            this._theObject.Order = 
               (Leadtools.RasterByteOrder)value;
         }
      }
#endregion
#region ILeadColoredBits Members

      int IColorResolutionCommand.BitsPerPixel 
      {
         get 
         {
            return this._theObject.BitsPerPixel;
         }
         set 
         {
            this._theObject.BitsPerPixel = 
               value;
         }
      }
#endregion
#region ILeadColored Members

      ColorResolutionCommandMode IColorResolutionCommand.Mode 
      {
         get 
         {
            return (ColorResolutionCommandMode)
            (
                     this._theObject.Mode
            );
         }
         set 
         {
            this._theObject.Mode = 
               (Leadtools.ImageProcessing.ColorResolutionCommandMode)value;
         }
      }
#endregion
#region ILeadRaster Members

      RalteRex.RasterImage IColorResolutionCommand.DestinationImage
      {
         get
         {
            if(this._theObject.DestinationImage == null)
            {
               return null;
            }
            else
            {
               return new RalteRex.RasterImage(
                     this._theObject.DestinationImage

                  );
            }
         }
      }

      string IColorResolutionCommand.ToString()
      {
         return this._theObject.ToString();
      }
#endregion
#region IColorResolutionCommand member       
      /// <summary>
      /// Overwrites the staged palette with the command's current one, so a length set earlier
      /// through PaletteCount is replaced by the length of the returned array.
      /// </summary>
      void IColorResolutionCommand.GetPalette()
      {
         try
         {
            this._palette = _theObject.GetPalette();
         }
         catch(Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Pushes the staged array as it stands; if nothing has been staged, null is passed.
      /// </summary>
      void IColorResolutionCommand.SetPalette()
      {
         try
         {
            this._theObject.SetPalette(_palette);
         }
         catch(Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Runs through the base Leadtools RasterCommand on the image behind the wrapper; a null
      /// argument is passed on as null, and the returned changed flags are converted by cast.
      /// </summary>
      RalteRex.RasterImageChangedFlags IColorResolutionCommand.Run(RalteRex.RasterImage image) 
      {
         RalteRex.RasterImageChangedFlags returnValue;

         Leadtools.ImageProcessing.RasterCommand rasterCommand = (Leadtools.ImageProcessing.RasterCommand) this._theObject;

         returnValue = (RalteRex.RasterImageChangedFlags)rasterCommand.Run(image == null ? null : (RasterImage)image.TheObject);

         return returnValue;
      }  

      RalteRex.IRasterColorIndexProperty IColorResolutionCommand.Palette
      {
         // Wraps the staged array as it is at the time of the read; when nothing is staged, null
         // is wrapped.
         get{return new RalteRex.RasterColorIndexProperty(_palette); }
      }

      int IColorResolutionCommand.PaletteCount
      {
        // Reports 0 while nothing is staged.
        get 
        {
           if (_palette != null)
              return _palette.Length;
           else
              return 0;
        }

        // Always allocates a fresh array of the given length, discarding staged colours including
        // those loaded by GetPalette; a negative value throws OverflowException.
        set
        {
           _palette = new RasterColor[value];
        }
      }

      RalteRex.IReadonlyByteIndexProperty IColorResolutionCommand.Data
      {
        get 
        {
           // Before the first Data callback this returns null, not an empty wrapper.
           if (_data != null)
              return new RalteRex.ReadonlyByteIndexProperty(_data);
           else
              return null;
        }
      }

      int IColorResolutionCommand.DataCount
      {
        get 
        {
           if (_data != null)
              return _data.Length;
           else
              return 0;
        }
      }

      /// <summary>
      /// Only the OnData id is handled; any other id does nothing. Each call adds one more
      /// subscription, so enabling twice makes every callback raise OnData twice.
      /// </summary>
      void IColorResolutionCommand.EnableEvent(ColorResolutionEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case ColorResolutionEventsIDs.OnData:
               _theObject.Data += new EventHandler<ColorResolutionCommandDataEventArgs>(MyColorResolutionCommandDataEventHandler);
               break;
         } 
      }

      /// <summary>
      /// Removes one subscription; this works because a new delegate over the same method and
      /// target compares equal to the one added.
      /// </summary>
      void IColorResolutionCommand.DisableEvent(ColorResolutionEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case ColorResolutionEventsIDs.OnData:
               _theObject.Data -= new EventHandler<ColorResolutionCommandDataEventArgs>(MyColorResolutionCommandDataEventHandler);
               break;
         } 
      }
      /// <summary>
      /// When no handler is attached to OnData, the callback does nothing and _data keeps its
      /// previous contents.
      /// </summary>
      private void MyColorResolutionCommandDataEventHandler(object sender, ColorResolutionCommandDataEventArgs e)
      {
         if (OnData != null)
         {
            try
            {
               bool cancel = e.Cancel;
               _data = new byte[e.Image.BytesPerLine * e.Lines];
               // Copies that many bytes from the unmanaged pointer in e.Data into the managed
               // buffer before the handler sees them through Data.
               Marshal.Copy(
                  e.Data, 
                  _data, 
                  0, 
                  _data == null ? 0 : _data.Length
                );
               // The cancel flag is passed by reference so the COM handler can change it, and the
               // result is written back to e.Cancel on the next line.
               OnData.Invoke (ref cancel, 
                              e.Lines,
                              new RalteRex.RasterImage(e.Image));
               e.Cancel = cancel;
            }
            catch(Exception ex)
            {
               // Any failure while copying or inside the handler is rethrown as an
               // ArgumentException that carries only the original message.
               throw new ArgumentException(ex.Message);
            }
         }
      }

#endregion

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand IColorResolutionCommand.RasterCommand
      {
         get 
         {
            if(this.TheObject == null)
            {
               return null;
            }
            else
            {
               return new RasterCommand(TheObject); 
            }        
         }
      }

   }
}
