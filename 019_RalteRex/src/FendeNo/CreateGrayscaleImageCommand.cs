/*
 * Wraps a Leadtools CreateGrayscaleImageCommand for COM callers. Ctor sets bits per pixel and the
 * low and high bit bounds together, while BitsPerPixel, LowBit and HighBit each pass a single
 * integer change straight to the same instance. The produced image is read through
 * DestinationImage, and RasterCommand exposes the instance through the generic command wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CreateGrayscaleImageCommand class implements IRasterCommand to 
   /// create an image with grayscale palette entries.</p>
   /// </summary>
   ///
   [Guid("01651267-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.CreateGrayscaleImgCmd")]
   [ComVisible(true)]
   public class CreateGrayscaleImageCommand :  RalteRex.ObjectSafety, ICreateGrayscaleImageCommand
   {
#region private data members

      private Leadtools.ImageProcessing.CreateGrayscaleImageCommand  _theObject;

#endregion
#region Constructors


      public CreateGrayscaleImageCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CreateGrayscaleImageCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal CreateGrayscaleImageCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CreateGrayscaleImageCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CreateGrayscaleImageCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// All three integers are passed on with no range check in this wrapper, so out-of-range
      /// values are handled only by the Leadtools constructor.
      /// </summary>
      void ICreateGrayscaleImageCommand.Ctor(int bitsPerPixel,
         int lowBit,
         int highBit) 
      {
         this._theObject =  new Leadtools.ImageProcessing.CreateGrayscaleImageCommand(
            bitsPerPixel,
            lowBit,
            highBit);
      }

#endregion
#region ILeadRaster Members

      RalteRex.RasterImage ICreateGrayscaleImageCommand.DestinationImage
      {
         get
         {
            // A null image is reported as null; otherwise each read builds a new wrapper around
            // the Leadtools image.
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

      string ICreateGrayscaleImageCommand.ToString()
      {
         return this._theObject.ToString();
      }
#endregion
#region ILeadHighLowBit Members

      /// <summary>
      /// The value is passed to the wrapped command unchanged; no check against LowBit is made
      /// here.
      /// </summary>
      int ICreateGrayscaleImageCommand.HighBit 
      {
         get 
         {
            return this._theObject.HighBit;
         }
         set 
         {
            this._theObject.HighBit = 
               value;
         }
      }

      /// <summary>
      /// The value is passed to the wrapped command unchanged; no check against HighBit is made
      /// here.
      /// </summary>
      int ICreateGrayscaleImageCommand.LowBit 
      {
         get 
         {
            return this._theObject.LowBit;
         }
         set 
         {
            this._theObject.LowBit = 
               value;
         }
      }
#endregion
#region ILeadColoredBits Members

      /// <summary>
      /// The value is passed to the wrapped command unchanged, with no range check in this wrapper.
      /// </summary>
      int ICreateGrayscaleImageCommand.BitsPerPixel 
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

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICreateGrayscaleImageCommand.RasterCommand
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
