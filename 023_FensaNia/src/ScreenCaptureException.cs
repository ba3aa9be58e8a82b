/*
 * Wraps a library ScreenCaptureException so COM clients can build one, read its message and code,
 * change the code and serialize it. Because COM creation takes no arguments, the Ctor methods
 * rebuild the wrapped exception after construction, each replacing the one made by the public
 * constructor.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Leadtools.ScreenCapture;
namespace FensaNia
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXScreenCapture.ScreenCaptureException")]
   [Guid("01651286-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ScreenCaptureException : RalteRex.ObjectSafety, IScreenCaptureException
   {
      private Leadtools.ScreenCapture.ScreenCaptureException _theObject;

      /// <summary>
      /// Constructor
      /// </summary>
      public ScreenCaptureException()
      {
         // COM creation calls this first, so a default exception always exists before any Ctor
         // method runs.
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureException();
      }

      /// <summary>
      /// Constructor
      /// </summary>
      internal ScreenCaptureException(System.Object theObject)
      {
         _theObject = ((Leadtools.ScreenCapture.ScreenCaptureException)(theObject));
      }

      public virtual System.Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = ((Leadtools.ScreenCapture.ScreenCaptureException)(value));
         }
      }


      /// <summary>
      /// Each Ctor overload discards the current wrapped exception and creates a new one, so the
      /// last Ctor call decides Message, Code and inner exception.
      /// </summary>
      void IScreenCaptureException.Ctor(ScreenCaptureExceptionCode code)
      {
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureException((Leadtools.ScreenCapture.ScreenCaptureExceptionCode)code);
      }

      void IScreenCaptureException.Ctor(System.String message, ScreenCaptureExceptionCode code)
      {
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureException(message, (Leadtools.ScreenCapture.ScreenCaptureExceptionCode)code);
      }

      void IScreenCaptureException.Ctor(System.String message, System.Exception inner)
      {
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureException(message, inner);
      }

      void IScreenCaptureException.Ctor(System.String message)
      {
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureException(message);
      }

      /// <summary>
      /// Message
      /// </summary>
      System.String IScreenCaptureException.Message
      {
         get
         {
            // Message is read through the System.Exception base type.
            return (((System.Exception)(_theObject)).Message);
         }
      }

      /// <summary>
      /// Code
      /// </summary>
      ScreenCaptureExceptionCode IScreenCaptureException.Code
      {
         get
         {
            // The code's number is carried between the FensaNia and library enums without checking
            // that it is defined.
            return (FensaNia.ScreenCaptureExceptionCode)(_theObject.Code);
         }
         set
         {
            _theObject.Code = (Leadtools.ScreenCapture.ScreenCaptureExceptionCode)value;
         }
      }


      void IScreenCaptureException.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
         ((System.Exception)(_theObject)).GetObjectData(info, context);
      }

   }
}
