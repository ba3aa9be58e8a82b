/*
 * Exposes a Leadtools grayscale-to-multitone command to COM, forwarding Type, Distribution, Tone,
 * the Colors array and the two-dimensional Gradient array to the instance in _theObject. Both
 * arrays change size only by being replaced, through ColorsCount and SetGradientArrayDimentions,
 * so sizing has to come before entries are written through Colors or Gradient. There is no Ctor
 * here, so every setting goes through the properties on the default instance.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;
   using RalteRex;
   using Leadtools;
   using Leadtools.ImageProcessing;
   using Leadtools.ImageProcessing.Color;

   [ComVisible(true),
   Guid("01651144-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.GrayScaleToMultitoneCmd")]
   public class GrayScaleToMultitoneCommand : ObjectSafety, IGrayScaleToMultitoneCommand
   {
      Leadtools.ImageProcessing.Color.GrayScaleToMultitoneCommand _theObject;

      public GrayScaleToMultitoneCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.GrayScaleToMultitoneCommand();
      }

      internal GrayScaleToMultitoneCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.GrayScaleToMultitoneCommand)theObject;
      }

      public virtual object TheObject
      {
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.GrayScaleToMultitoneCommand)value;
			}
		}

      /// <summary>
      /// Type uses GrayScaleToDuotoneCommandMixingType on both sides, cast by number, so those enum
      /// values must match between AlvoRia and Leadtools.
      /// </summary>
      AlvoRia.GrayScaleToDuotoneCommandMixingType IGrayScaleToMultitoneCommand.Type
      {
         get
         {
            return (AlvoRia.GrayScaleToDuotoneCommandMixingType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommandMixingType)value;
         }
      }

      RalteRex.ITwoDimentionalRasterColorIndexProperty IGrayScaleToMultitoneCommand.Gradient
      {
         get
         {
            try
            {
               // Each read wraps whatever Gradient array is current in a new index-property
               // object.
               return new TwoDimentionalRasterColorIndexProperty(_theObject.Gradient);
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }
      void IGrayScaleToMultitoneCommand.SetGradientArrayDimentions(int x, int y)
      {
         // Replaces Gradient with a new x by y array, so (3, 4) gives 12 default entries and
         // discards every gradient color set earlier; a negative size throws OverflowException
         // when the array is allocated.
         _theObject.Gradient = new Leadtools.RasterColor[x, y];
      }

      RalteRex.IRasterColorIndexProperty IGrayScaleToMultitoneCommand.Colors
      {
         get
         {
            try
            {
               return new RasterColorIndexProperty(_theObject.Colors);
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }
      int IGrayScaleToMultitoneCommand.ColorsCount
      {
         get
         {
            try
            {
               return _theObject.Colors.Length;
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
         set
         {
            try
            {
               // Setting 4, for example, gives Colors entries 0 to 3 at default values and drops
               // the earlier ones.
               _theObject.Colors = new Leadtools.RasterColor[value];
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }

      GrayScaleToMultitoneCommandDistributionType IGrayScaleToMultitoneCommand.Distribution
      {
         get
         {
            // Distribution and Tone both cross between the AlvoRia and Leadtools enums by number,
            // with no check that the value names a member.
            return (AlvoRia.GrayScaleToMultitoneCommandDistributionType)_theObject.Distribution;
         }
         set
         {
            _theObject.Distribution = (Leadtools.ImageProcessing.Color.GrayScaleToMultitoneCommandDistributionType)value;
         }
      }

      GrayScaleToMultitoneCommandToneType IGrayScaleToMultitoneCommand.Tone
      {
         get
         {
            return (AlvoRia.GrayScaleToMultitoneCommandToneType)_theObject.Tone;
         }
         set
         {
            _theObject.Tone = (Leadtools.ImageProcessing.Color.GrayScaleToMultitoneCommandToneType)value;
         }
      }


      string IGrayScaleToMultitoneCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IGrayScaleToMultitoneCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }


   }
}
