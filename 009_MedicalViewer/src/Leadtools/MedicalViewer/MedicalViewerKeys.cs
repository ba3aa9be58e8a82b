using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   #region Public Class MedicalViewerKeys
   /// <summary>
   /// This class defines the keys used to implement the mouse actions using the keyboard. 
   /// </summary>
   public class MedicalViewerKeys
   {
      #region Public Constructor MedicalViewerKeys(Keys, Keys, Keys, Keys, MedicalViewerModifiers)
      /// <summary>
      /// Constructs a new <see cref="MedicalViewerKeys"/> with the specified parameters.
      /// </summary>
      /// <param name="mouseUp">
      /// <para>The key that corresponds to a mouse up event.</para>
      /// </param>
      /// <param name="mouseDown">
      /// <para>The key that corresponds to a mouse down event.</para>
      /// </param>
      /// <param name="mouseLeft">
      /// <para>The key that corresponds to a mouse left event.</para>
      /// </param>
      /// <param name="mouseRight">
      /// <para>The key that corresponds to a mouse right event.</para>
      /// </param>
      /// <param name="modifiers">
      /// <para>A <see cref="MedicalViewerModifiers"/> enum value that determines any modifier (Alt, Ctrl or Shift) that must be pressed with the keys above.</para>
      /// </param>
      /// <see cref="MedicalViewerModifiers"/>
      /// <see cref="Keys"/>
      public MedicalViewerKeys(Keys mouseUp, Keys mouseDown, Keys mouseLeft, Keys mouseRight, MedicalViewerModifiers modifiers)
      {
         // The values are stored as given. Nothing here checks that the keys are distinct or
         // excludes modifier bits from the key values.
         _mouseUp = mouseUp;
         _mouseDown = mouseDown;
         _mouseLeft = mouseLeft;
         _mouseRight = mouseRight;
         _modifiers = modifiers;
      }
      #endregion

      #region Public Constructor MedicalViewerKeys()
      /// <summary>
      /// Constructs a new <see cref="MedicalViewerKeys"/>.
      /// </summary>
      public MedicalViewerKeys()
      {
         // Keys.None in every slot means no key is mapped to any mouse direction.
         _mouseUp = Keys.None;
         _mouseDown = Keys.None;
         _mouseLeft = Keys.None;
         _mouseRight = Keys.None;
         _modifiers = MedicalViewerModifiers.None;
      }
      #endregion

      #region Public Property MouseUp
      /// <summary>
      /// Gets or sets the key that corresponds to a mouse up event.
      /// </summary>
      /// <value>
      /// A <see cref="Keys"/> value that corresponds to a mouse-up event.
      /// </value>
      public Keys MouseUp
      {
         get
         {
            return _mouseUp;
         }
         set
         {
            _mouseUp = value;
         }
      }
      #endregion

      #region Public Property MouseDown
      /// <summary>
      /// Gets or sets the key that corresponds to a mouse down event.
      /// </summary>
      /// <value>
      /// A <see cref="Keys"/> value that corresponds to a mouse-down event.
      /// </value>
      public Keys MouseDown
      {
         get
         {
            return _mouseDown;
         }
         set
         {
            _mouseDown = value;
         }

      }
      #endregion

      #region Public Property MouseLeft
      /// <summary>
      /// Gets or sets the key that corresponds to a mouse left event.
      /// </summary>
      /// <value>
      /// A <see cref="Keys"/> value that corresponds to a mouse-left event.
      /// </value>
      public Keys MouseLeft
      {
         get
         {
            return _mouseLeft;
         }
         set
         {
            _mouseLeft = value;
         }
      }
      #endregion

      #region Public Property MouseRight
      /// <summary>
      /// Gets or sets the key that corresponds to a mouse right event.
      /// </summary>
      /// <value>
      /// A <see cref="Keys"/> value that corresponds to a mouse-right event.
      /// </value>
      public Keys MouseRight
      {
         get
         {
            return _mouseRight;
         }
         set
         {
            _mouseRight = value;
         }
      }
      #endregion

      #region Public Property Modifiers
      /// <summary>
      /// Gets or sets the modifiers used to handle the mouse actions.
      /// </summary>
      /// <value>
      /// A <see cref="MedicalViewerModifiers"/> value that corresponds to a modifiers that must be pressed with
      /// the previous keys.
      /// </value>
      public MedicalViewerModifiers Modifiers
      {
         get
         {
            return _modifiers;
         }
         set
         {
            _modifiers = value;
         }
      }
      #endregion

      /// <summary>
      /// Each of these is a plain key code. The required modifier state is kept separately in
      /// _modifiers and is not combined into these values.
      /// </summary>
      private Keys _mouseUp;
      private Keys _mouseDown;
      private Keys _mouseLeft;
      private Keys _mouseRight;
      private MedicalViewerModifiers _modifiers;
   }
   #endregion
}
