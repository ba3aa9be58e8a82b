/*
 * Exposes a Leadtools ConvertUnsignedToSignedCommand to COM clients by holding one instance and
 * forwarding each interface member to it. The parameterless constructor creates a default command.
 * Ctor swaps in a new one built for a given conversion type. Type reads or writes that same
 * setting by casting between this assembly's enum and the Leadtools enum. RasterCommand hands the
 * held object to FendeNo.RasterCommand, so callers reach it through the common
 * FendeNo.IRasterCommand interface.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingCoreInterop
{
   [
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcCore.CnvrtUnsignedToSignedCmd"),
   Guid("01651167-B1BA-11CE-ABC6-F5B2E79D9E3F")
   ]
	public class ConvertUnsignedToSignedCommand : RalteRex.ObjectSafety, IConvertUnsignedToSignedCommand
   {
      private Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommand _theObject;

      public ConvertUnsignedToSignedCommand( )
      {
         _theObject = new Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommand( );
      }

      /// <summary>
      /// Wraps an existing command; a value of any other type fails the cast with an
      /// InvalidCastException.
      /// </summary>
      internal ConvertUnsignedToSignedCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommand)value;
         }
      }

      void IConvertUnsignedToSignedCommand.Ctor(ConvertUnsignedToSignedCommandType type)
      {
         _theObject = new Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommand((Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommandType)type);
      }

      ConvertUnsignedToSignedCommandType IConvertUnsignedToSignedCommand.Type
      {
         get
         {
            return (VALNODEXImageProcessingCoreInterop.ConvertUnsignedToSignedCommandType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.Core.ConvertUnsignedToSignedCommandType)value;
         }
      }

      String IConvertUnsignedToSignedCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IConvertUnsignedToSignedCommand.RasterCommand
         { get { return new FendeNo.RasterCommand( this.TheObject); } }
   }
}
