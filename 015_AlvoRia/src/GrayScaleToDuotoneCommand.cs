/*
 * Exposes a Leadtools grayscale-to-duotone command to COM, forwarding Type, Color and the NewColor
 * array to the instance in _theObject. Colors cross the boundary through RalteRex.RasterColor
 * wrappers, whose TheObject is cast to Leadtools.RasterColor on the way in. NewColorCount replaces
 * the NewColor array, so it must be set before entries are written through NewColor.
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
   Guid("01651143-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.GrayScaleToDuotoneCmd")]
   public class GrayScaleToDuotoneCommand : ObjectSafety, IGrayScaleToDuotoneCommand
   {
      Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommand _theObject;

      public GrayScaleToDuotoneCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommand();
      }

      internal GrayScaleToDuotoneCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommand)value;
         }
      }

      void IGrayScaleToDuotoneCommand.Ctor(RalteRex.RasterColor color, AlvoRia.GrayScaleToDuotoneCommandMixingType types)
      {
         // Only the color and mixing type come from the caller; the current NewColor array is
         // handed to the new command, so entries set earlier survive this call. A null color
         // throws NullReferenceException when its TheObject is read.
         _theObject = new Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommand(_theObject.NewColor, (Leadtools.RasterColor)color.TheObject, (Leadtools.ImageProcessing.Color.GrayScaleToDuotoneCommandMixingType)types);
      }

      AlvoRia.GrayScaleToDuotoneCommandMixingType IGrayScaleToDuotoneCommand.Type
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

      RalteRex.RasterColor IGrayScaleToDuotoneCommand.Color
      {
         get
         {
			  // Each read wraps the current Leadtools color in a new RalteRex.RasterColor.
			  return new RalteRex.RasterColor(_theObject.Color);
         }
         set
         {
			  // The setter needs value.TheObject to hold a Leadtools.RasterColor; anything else
			  // throws InvalidCastException.
			  _theObject.Color = (Leadtools.RasterColor)value.TheObject;
         }
      }

      RalteRex.IRasterColorIndexProperty IGrayScaleToDuotoneCommand.NewColor
      {
         get
         {
            try
            {
               return new RasterColorIndexProperty(_theObject.NewColor);
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }
      int IGrayScaleToDuotoneCommand.NewColorCount
      {
         get
         {
            try
            {
               return _theObject.NewColor.Length;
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
               // Setting 2, for example, gives a two-entry array of default colors and drops any
               // colors written before.
               _theObject.NewColor = new Leadtools.RasterColor[value];
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }

      string IGrayScaleToDuotoneCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IGrayScaleToDuotoneCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
