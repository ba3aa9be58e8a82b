namespace LorraVan
{
   /// <summary>Defines a note object, a text object with a shadow border.</summary>
   // AnnNoteObject Class
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("01651040-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("JalraVia.AnnNoteObj")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class AnnNoteObject : RalteRex.ObjectSafety, IAnnNoteObject
   {
      /// <summary>
      /// Every member forwards to this toolkit note object.
      /// </summary>
      private Leadtools.Annotations.AnnNoteObject _theObject;
      /// <summary>Initialize a new instance of a <b>AnnNoteObject</b> class</summary>
      // AnnNoteObject Constructor
      public AnnNoteObject()
      {
         _theObject = new Leadtools.Annotations.AnnNoteObject();
      }
      /// <summary>Initialize a new instance of a <b>AnnNoteObject</b> class</summary>
      /// <param name="theObject">Object to use as reference to the object</param>
      /// <remarks>Used internally</remarks>
      // AnnNoteObject Constructor - Internal Use
      internal AnnNoteObject(object theObject)
      {
         // Throws InvalidCastException unless a toolkit note object is passed.
         _theObject = (Leadtools.Annotations.AnnNoteObject)theObject;
      }
      /// <summary>Access internal object</summary>
      /// <remarks>Used internally</remarks>
      // AnnNoteObject::TheObject - Internal Use
      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.Annotations.AnnNoteObject)value; }
      }
      #region IAnnNoteObject Members

      AnnLength IAnnNoteObject.ShadowBorderWidth
      {
         // AnnNoteObject::ShadowBorderWidth - Property
         get { return new AnnLength(_theObject.ShadowBorderWidth); }
         // There is no null check here, so assigning null throws before the width changes.
         set { _theObject.ShadowBorderWidth = (Leadtools.Annotations.AnnLength)value.TheObject; }
      }
      #endregion

      #region IAnnNoteObject Members
      int IAnnNoteObject.Win32ObjectId
      {
         // AnnNoteObject::Win32ObjectId - Property
         get { return _theObject.Win32ObjectId; }
      }

      AnnNoteObject IAnnNoteObject.Clone()
      {
         // AnnNoteObject::Clone - Method
         return new AnnNoteObject(_theObject.Clone());
      }
      #endregion

      #region IAnnTextObject Members

      IAnnTextObject IAnnNoteObject.AnnTextObject
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The text view wraps the same note object, so text edits through it change this note.
            return new AnnTextObject(this.TheObject);
         }
      }
      #endregion
   }
}
