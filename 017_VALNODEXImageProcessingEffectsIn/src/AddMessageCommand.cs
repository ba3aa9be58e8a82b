/*
 * Exposes the Leadtools add-message command to COM clients. The public parameterless constructor
 * builds a default inner command, and the interface Ctor replaces it with one built from
 * arguments. Each property reads or writes straight through to that inner object, converting
 * RalteRex.Point values with ToPoint and FromPoint. RasterCommand hands the inner command to a
 * RasterCommand wrapper so it can be used where a generic command is expected.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("01651198-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.AddMessageCmd")]
   [ComVisible(true)]
   public class AddMessageCommand : ObjectSafety, IAddMessageCommand
   {
      /// <summary>
      /// The single wrapped instance. Every interface member reads or writes it, and Ctor or the
      /// internal TheObject setter replace it outright.
      /// </summary>
      Leadtools.ImageProcessing.Effects.AddMessageCommand _theObject;

      public AddMessageCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Effects.AddMessageCommand();
      }

      /// <summary>
      /// Wraps an inner command that already exists. The cast throws InvalidCastException for any
      /// other type, while null passes through and leaves the wrapper with no inner command.
      /// </summary>
      internal AddMessageCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.AddMessageCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.AddMessageCommand)value;
         }
      }

      #region IAddMessageCommand Members

      /// <summary>
      /// Replaces the inner command, so any properties set before this call are lost. Call it
      /// first, then adjust individual properties.
      /// </summary>
      void IAddMessageCommand.Ctor(string message, string password, string fileName,
         RalteRex.Point start)
      {
         _theObject = new Leadtools.ImageProcessing.Effects.AddMessageCommand(message, password, fileName,
            start.ToPoint());
      }

      /// <summary>
      /// Each read converts the inner start point into a new RalteRex.Point, and each write
      /// converts back with ToPoint.
      /// </summary>
      RalteRex.Point IAddMessageCommand.Start
      {
         get
         {
            return RalteRex.Point.FromPoint(_theObject.Start);
         }
         set
         {
            _theObject.Start = value.ToPoint();
         }
      }

      string IAddMessageCommand.FileName
      {
         get
         {
            return _theObject.FileName;
         }
         set
         {
            _theObject.FileName = value;
         }
      }

      string IAddMessageCommand.Password
      {
         get
         {
            return _theObject.Password;
         }
         set
         {
            _theObject.Password = value;
         }
      }

      string IAddMessageCommand.Message
      {
         get
         {
            return _theObject.Message;
         }
         set
         {
            _theObject.Message = value;
         }
      }

      string IAddMessageCommand.ToString()
      {
         return _theObject.ToString();
      }

      #endregion

      #region IRasterCommand Members

      /// <summary>
      /// Builds a new RasterCommand from TheObject on each read. Fetch it after Ctor so it is built
      /// from the replacement inner command.
      /// </summary>
      IRasterCommand IAddMessageCommand.RasterCommand
      {
         get
         {
            return new RasterCommand(TheObject);
         }
      }

      #endregion
   }
}
