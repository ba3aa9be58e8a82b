/*
 * Exposes a Leadtools.Annotations button annotation to COM clients by forwarding each interface
 * member to one wrapped library object. Clone builds a wrapper around the library copy. The
 * AnnTextObject view passes the same library instance to a text wrapper, so text members are
 * reached through that second wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnButtonObj")]
   [Guid("01651034-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnButtonObject : ObjectSafety, IAnnButtonObject
   {
      /// <summary>
      /// The library button being forwarded to. If the internal constructor or TheObject setter
      /// leaves it null, every member except AnnTextObject throws NullReferenceException.
      /// </summary>
      private Leadtools.Annotations.AnnButtonObject _theObject;

      #region Public Constructor

      public AnnButtonObject()
      {
         _theObject = new Leadtools.Annotations.AnnButtonObject();
      }

      /// <summary>
      /// A non-button object throws InvalidCastException here. Clone relies on this cast to turn
      /// the library's object result back into a button.
      /// </summary>
      internal AnnButtonObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnButtonObject)theObject;
      }

      #endregion

      #region Internal properties

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnButtonObject)value;
         }
      }
      #endregion

      #region IAnnButtonObject Members

      bool IAnnButtonObject.Pushed
      {
         get
         {
            return _theObject.Pushed;
         }
         set
         {
            _theObject.Pushed = value;
         }
      }

      int IAnnButtonObject.Win32ObjectId
      {
         get
         {
            return (_theObject as Leadtools.Annotations.AnnObject).Win32ObjectId;
         }
      }

      void IAnnButtonObject.GetObjectData(SerializationInfo info, StreamingContext context)
      {
         ((Leadtools.Annotations.AnnDrawable)_theObject).GetObjectData(info, context);
      }

      AnnButtonObject IAnnButtonObject.Clone()
      {
         return new AnnButtonObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      #endregion
      
      IAnnTextObject IAnnButtonObject.AnnTextObject
      {
         get
         {
            // Null only when nothing is wrapped. Otherwise a new text wrapper is built over the
            // same library object on every read.
            return TheObject == null ? null : new AnnTextObject(TheObject);
         }
      }

   }
}
