/*
 * Exposes a Leadtools.Annotations encrypt annotation to COM clients by forwarding each member to
 * one wrapped library object. Instance settings such as the key, the two pictures and the
 * encryptor flag live on that object. The default pictures and the use-original flags are static
 * on the library type and shared by every encrypt annotation. Apply unwraps a SytaRio viewer
 * wrapper and passes the library viewer on, while Clone and the AnnRectangleObject view build
 * further wrappers around library objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnEncryptObj")]
   [Guid("01651039-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnEncryptObject : ObjectSafety, IAnnEncryptObject
   {
      /// <summary>
      /// The library encrypt object. Every member except the static-backed defaults and flags and
      /// AnnRectangleObject dereferences it.
      /// </summary>
      private Leadtools.Annotations.AnnEncryptObject _theObject;

      #region Public Constructor

      public AnnEncryptObject()
      {
         _theObject = new Leadtools.Annotations.AnnEncryptObject();
      }

      internal AnnEncryptObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnEncryptObject)theObject;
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
            _theObject = (Leadtools.Annotations.AnnEncryptObject)value;
         }
      }
      #endregion

      #region IAnnEncryptObject Members

      AnnPicture IAnnEncryptObject.PrimaryPicture
      {
         get
         {
            // A null picture maps to null in both directions, here and for SecondaryPicture.
            return (_theObject.PrimaryPicture == null) ? null : new AnnPicture(_theObject.PrimaryPicture);
         }
         set
         {
            _theObject.PrimaryPicture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      AnnPicture IAnnEncryptObject.SecondaryPicture
      {
         get
         {
            return (_theObject.SecondaryPicture == null) ? null : new AnnPicture(_theObject.SecondaryPicture);
         }
         set
         {
            _theObject.SecondaryPicture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      int IAnnEncryptObject.Key
      {
         get
         {
            // No range check is made here; any int key is passed to the library as is.
            return _theObject.Key;
         }
         set
         {
            _theObject.Key = value;
         }
      }

      bool IAnnEncryptObject.ResetKeyIfApplied
      {
         get
         {
            return _theObject.ResetKeyIfApplied;
         }
         set
         {
            _theObject.ResetKeyIfApplied = value;
         }
      }

      bool IAnnEncryptObject.SerializeKeyIfEncrypted
      {
         get
         {
            return _theObject.SerializeKeyIfEncrypted;
         }
         set
         {
            _theObject.SerializeKeyIfEncrypted = value;
         }
      }

      bool IAnnEncryptObject.Encryptor
      {
         get
         {
            return _theObject.Encryptor;
         }
         set
         {
            _theObject.Encryptor = value;
         }
      }

      bool IAnnEncryptObject.IsEncrypted
      {
         get
         {
            // No setter is exposed for this or CanEncrypt and CanDecrypt, so COM clients can only
            // observe these states.
            return _theObject.IsEncrypted;
         }
      }

      bool IAnnEncryptObject.CanEncrypt
      {
         get
         {
            return _theObject.CanEncrypt;
         }
      }

      bool IAnnEncryptObject.CanDecrypt
      {
         get
         {
            return _theObject.CanDecrypt;
         }
      }

      AnnTransformObjectMode IAnnEncryptObject.TransformObjectMode
      {
         get
         {
            return (LorraVan.AnnTransformObjectMode)_theObject.TransformObjectMode;
         }
      }

      AnnRectangle IAnnEncryptObject.Bounds
      {
         get
         {
            // Bounds is read and written through the library AnnRectangleObject type. The setter
            // needs a non-null value because it reads value.TheObject.
            return new AnnRectangle(((Leadtools.Annotations.AnnRectangleObject)_theObject).Bounds);
         }
         set
         {
            ((Leadtools.Annotations.AnnRectangleObject)_theObject).Bounds = (Leadtools.Annotations.AnnRectangle)value.TheObject;
         }
      }

      int IAnnEncryptObject.Win32ObjectId
      {
         get
         {
            return ((Leadtools.Annotations.AnnObject)_theObject).Win32ObjectId;
         }
      }

      AnnPicture IAnnEncryptObject.DefaultPrimaryPicture
      {
         get
         {
            // Static on the library type, so setting either default picture through one instance
            // changes it for all encrypt annotations.
            return (Leadtools.Annotations.AnnEncryptObject.DefaultPrimaryPicture == null) ? null : new AnnPicture(Leadtools.Annotations.AnnEncryptObject.DefaultPrimaryPicture);
         }
         set
         {
            Leadtools.Annotations.AnnEncryptObject.DefaultPrimaryPicture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      AnnPicture IAnnEncryptObject.DefaultSecondaryPicture
      {
         get
         {
            return (Leadtools.Annotations.AnnEncryptObject.DefaultSecondaryPicture == null) ? null : new AnnPicture(Leadtools.Annotations.AnnEncryptObject.DefaultSecondaryPicture);
         }
         set
         {
            Leadtools.Annotations.AnnEncryptObject.DefaultSecondaryPicture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      bool IAnnEncryptObject.UseOriginalPrimaryPicture
      {
         get
         {
            // This flag and UseOriginalSecondaryPicture are static as well, and so are shared
            // process-wide.
            return Leadtools.Annotations.AnnEncryptObject.UseOriginalPrimaryPicture;
         }
         set
         {
            Leadtools.Annotations.AnnEncryptObject.UseOriginalPrimaryPicture = value;
         }
      }

      bool IAnnEncryptObject.UseOriginalSecondaryPicture
      {
         get
         {
            return Leadtools.Annotations.AnnEncryptObject.UseOriginalSecondaryPicture;
         }
         set
         {
            Leadtools.Annotations.AnnEncryptObject.UseOriginalSecondaryPicture = value;
         }
      }

      bool IAnnEncryptObject.SupportsFixed
      {
         get
         {
            return ((Leadtools.Annotations.AnnObject)_theObject).SupportsFixed;
         }
      }

      /// <summary>
      /// Fills the serialization info through the library object's own GetObjectData via the
      /// AnnDrawable type, so the stored fields are whatever the library writes.
      /// </summary>
      void IAnnEncryptObject.GetObjectData(SerializationInfo info, StreamingContext context)
      {
         ((Leadtools.Annotations.AnnDrawable)_theObject).GetObjectData(info, context);
      }

      AnnEncryptObject IAnnEncryptObject.Clone()
      {
         return new AnnEncryptObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      void IAnnEncryptObject.Apply(SytaRio.RasterImageViewer viewer)
      {
         // A null viewer is passed as null. Otherwise the wrapper's TheObject is cast to the
         // WinForms RasterImageViewer, which throws InvalidCastException if it holds anything
         // else.
         _theObject.Apply((viewer == null) ? null : (Leadtools.WinForms.RasterImageViewer)viewer.TheObject);
      }

      #endregion

      IAnnRectangleObject IAnnEncryptObject.AnnRectangleObject
      {
         get
         {
            // Each read creates a new rectangle wrapper over the same library object, or returns
            // null when nothing is wrapped.
            return TheObject == null ? null : new AnnRectangleObject(TheObject);
         }
      }

   }
}
