/*
 * Exposes the Leadtools RemapIntensityCommand to COM by holding one instance and forwarding each
 * member to it. A client can call Ctor to pick flags, set LookupTableCount, fill entries through
 * LookupTable, and then hand RasterCommand on to be run. Enum values cross between the two
 * libraries by numeric cast.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651151-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.RemapIntnstyCmd")]
   public class RemapIntensityCommand : RalteRex.ObjectSafety, IRemapIntensityCommand
   {
      private Leadtools.ImageProcessing.Color.RemapIntensityCommand _theObject;

      public RemapIntensityCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.RemapIntensityCommand();
      }

      internal RemapIntensityCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.RemapIntensityCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.RemapIntensityCommand)value; }
      }

      void IRemapIntensityCommand.Ctor(RemapIntensityCommandFlags flags)
      {
         // Passes the current table into the new command, so a table sized before Ctor survives
         // while the earlier flags are replaced.
         _theObject = new Leadtools.ImageProcessing.Color.RemapIntensityCommand((Leadtools.ImageProcessing.Color.RemapIntensityCommandFlags)flags, _theObject.LookupTable);
      }

      RalteRex.IInt32IndexProperty IRemapIntensityCommand.LookupTable
      {
         get
         {
            try
            {
               return new RalteRex.Int32IndexProperty(_theObject.LookupTable);
            }
            catch (ArgumentException ex)
            {
               // Re-raises with only the message, so the original stack trace and parameter name
               // are not passed to the caller.
               throw new ArgumentException(ex.Message);
            }
         }
      }

      int IRemapIntensityCommand.LookupTableCount
      {
         get
         {
            try { return _theObject.LookupTable.Length; }
            catch (ArgumentException ex) { throw new ArgumentException(ex.Message); }
         }
         set
         {
            // Replaces the table with a zero-filled array, so setting 256 discards the old entries
            // and leaves indexes 0 to 255 at 0. A negative count throws OverflowException, which
            // this catch does not convert.
            try { _theObject.LookupTable = new int[value]; }
            catch (ArgumentException ex) { throw new ArgumentException(ex.Message); }
         }
      }

      RemapIntensityCommandFlags IRemapIntensityCommand.Flags
      {
         get { return (AlvoRia.RemapIntensityCommandFlags)_theObject.Flags; }
         set { _theObject.Flags = (Leadtools.ImageProcessing.Color.RemapIntensityCommandFlags)value; }
      }

      String IRemapIntensityCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IRemapIntensityCommand.RasterCommand
      {
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
