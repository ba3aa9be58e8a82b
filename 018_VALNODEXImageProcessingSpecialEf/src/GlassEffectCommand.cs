/*
 * Exposes a library glass-effect command to COM clients. The parameterless constructor creates a
 * default command, and Ctor can later replace it with one built from a cell size and flags. Every
 * property reads or writes straight through to that wrapped command. RasterCommand passes the same
 * command object to the generic raster-command wrapper, so that wrapper sees the settings made
 * here.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a Glass command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511D6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.GlassEffectCmd")]
   public class GlassEffectCommand : RalteRex.ObjectSafety, IGlassEffectCommand
   {
      /// <summary>
      /// The wrapped library command that every member delegates to; Ctor and the internal
      /// TheObject setter swap it for a different instance.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommand"/> object.
      /// </summary>
      public GlassEffectCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommand();
      }
      /// <summary>
      /// Wraps an existing library command; a value of any other type fails the cast with
      /// InvalidCastException.
      /// </summary>
      internal GlassEffectCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommand)theObject;
      }
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommand)value;
         }
      }
      /// <summary>
      /// COM clients create objects through the parameterless constructor, so this method rebuilds
      /// the wrapped command from the arguments; settings made on the previous instance are lost.
      /// </summary>
      void IGlassEffectCommand.Ctor(int cellWidth, int cellHeight, GlassEffectCommandFlags flags)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommand(cellWidth, cellHeight, (Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommandFlags)flags);
      }
      GlassEffectCommandFlags IGlassEffectCommand.Flags
      {
         get
         {
            // The flags are converted by numeric value, so the interop enum and the library enum
            // must keep identical member values.
            return (GlassEffectCommandFlags)(_theObject.Flags);
         }
         set
         {
            _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.GlassEffectCommandFlags)(value);
         }
      }
      int IGlassEffectCommand.CellHeight
      {
         get
         {
            return _theObject.CellHeight;
         }
         set
         {
            _theObject.CellHeight = value;
         }
      }
      int IGlassEffectCommand.CellWidth
      {
         get
         {
            return _theObject.CellWidth;
         }
         set
         {
            _theObject.CellWidth = value;
         }
      }
      string IGlassEffectCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IGlassEffectCommand.RasterCommand
      {
         get
         {
            // Each read creates a new wrapper, but every wrapper points at the command held at
            // that moment.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
