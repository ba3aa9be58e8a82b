/*
 * Exposes a Leadtools.Annotations audio annotation to COM clients by holding one library object
 * and forwarding the interface members to it. Picture values are converted on the way through.
 * Reads wrap library pictures in new LorraVan AnnPicture objects, and writes unwrap them through
 * their TheObject property. Clone and the AnnImageObject view both build new wrappers around
 * library objects, so other wrappers in this assembly can reach the same underlying annotation.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnAudioObj")]
   [Guid("01651033-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnAudioObject : ObjectSafety, IAnnAudioObject
   {
      /// <summary>
      /// The wrapped library annotation that the instance members forward to. DefaultPicture and
      /// UseOriginalPicture are static on the library type and do not touch it.
      /// </summary>
      private Leadtools.Annotations.AnnAudioObject _theObject;

      #region Public Constructor

      public AnnAudioObject()
      {
         _theObject = new Leadtools.Annotations.AnnAudioObject();
      }

      /// <summary>
      /// Wraps an existing library object, as Clone does. An object of another type throws
      /// InvalidCastException here. Null is accepted and leaves the wrapper empty, after which
      /// forwarded instance members throw NullReferenceException.
      /// </summary>
      internal AnnAudioObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnAudioObject)theObject;
      }

      #endregion

      #region Internal properties
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         // Only code in this assembly can swap the wrapped object, and the cast enforces the same
         // type as the constructor does.
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnAudioObject)value;
         }
      }
      #endregion

      #region IAnnAudioObject Members

      AnnPicture IAnnAudioObject.Picture
      {
         get
         {
            // The picture is read through the library AnnImageObject type. A null picture maps to
            // null rather than to an empty wrapper.
            return (((Leadtools.Annotations.AnnImageObject)_theObject).Picture == null) ? null : new AnnPicture(((Leadtools.Annotations.AnnImageObject)_theObject).Picture);
         }
         set
         {
            ((Leadtools.Annotations.AnnImageObject)_theObject).Picture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      string IAnnAudioObject.FileName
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

      bool IAnnAudioObject.IsPlaying
      {
         get
         {
            return _theObject.IsPlaying;
         }
      }

      bool IAnnAudioObject.CanPlay
      {
         get
         {
            return _theObject.CanPlay;
         }
      }

      int IAnnAudioObject.Win32ObjectId
      {
         get
         {
            return (_theObject as Leadtools.Annotations.AnnObject).Win32ObjectId;
         }
      }

      AnnPicture IAnnAudioObject.DefaultPicture
      {
         get
         {
            // DefaultPicture is static on the library type, so reading or setting it through any
            // instance affects every audio annotation in the process.
            return (Leadtools.Annotations.AnnAudioObject.DefaultPicture == null) ? null : new AnnPicture(Leadtools.Annotations.AnnAudioObject.DefaultPicture);
         }
         set
         {
            Leadtools.Annotations.AnnAudioObject.DefaultPicture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      bool IAnnAudioObject.UseOriginalPicture
      {
         get
         {
            // Also static on the library type, so this flag is shared by all audio annotations
            // rather than held per instance.
            return Leadtools.Annotations.AnnAudioObject.UseOriginalPicture;
         }
         set
         {
            Leadtools.Annotations.AnnAudioObject.UseOriginalPicture = value;
         }
      }

      void IAnnAudioObject.GetObjectData(SerializationInfo info, StreamingContext context)
      {
         ((Leadtools.Annotations.AnnDrawable)_theObject).GetObjectData(info, context);
      }

      AnnAudioObject IAnnAudioObject.Clone()
      {
         // The library Clone returns object, so the internal constructor casts the result back to
         // the audio type before wrapping it.
         return new AnnAudioObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      void IAnnAudioObject.Stop()
      {
         _theObject.Stop();
      }

      void IAnnAudioObject.Play()
      {
         _theObject.Play();
      }

      #endregion

      IAnnImageObject IAnnAudioObject.AnnImageObject
      {
         get
         {
            // Null only when nothing is wrapped. Otherwise each read hands the same library object
            // to a new AnnImageObject wrapper.
            return TheObject == null ? null : new AnnImageObject(TheObject);
         }
      }
   }
}
