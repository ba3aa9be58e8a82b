using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// Tag information for a <see cref="MedicalViewerCell"/>.
   /// </summary>
   public class MedicalViewerTagInformation
   {
      /// <summary>
      /// Constructs a new <see cref="MedicalViewerTagInformation"/> with the specified parameters.
      /// </summary>
      /// <param name="position">
      /// The tag position.
      /// </param>
      /// <param name="alignment">
      /// The tag alignment.
      /// </param>
      /// <param name="text">
      /// The tag Text.
      /// </param>
      /// <param name="type">
      /// The tag type.
      /// </param>
      public MedicalViewerTagInformation(int position, MedicalViewerTagAlignment alignment, string text, MedicalViewerTagType type)
      {
         // The full constructor marks every property as set.
         _flag = (int)FlagProperty.FLAG_ALL;
         _position = position;
         _alignment = alignment;
         _text = text;
         _type = type;
      }

      /// <summary>
      /// Constructs a new <see cref="MedicalViewerTagInformation"/>.
      /// </summary>
      public MedicalViewerTagInformation()
      {
         // The default constructor marks nothing as set. The values below are placeholders until a
         // property setter records a change.
         _flag = 0;
         _position = 0;
         _alignment = MedicalViewerTagAlignment.TopLeft;
         _text = "Default Tag Text";
         _type = MedicalViewerTagType.UserData;
      }

      /// <summary>
      /// Gets or sets the position tag.
      /// </summary>
      public int Position
      {
         get { return _position; }
         set
         {
            // Every setter ORs in its own bit, and bits are never cleared. Setting a property back
            // to its default therefore still counts as set.
            _flag |= (int)FlagProperty.FLAG_POSITION;
            _position = value;
         }
      }

      /// <summary>
      /// Gets or sets the tag alignment.
      /// </summary>
      /// <remarks>
      /// Returns a <see cref="MedicalViewerTagAlignment"/>.
      /// </remarks>
      public MedicalViewerTagAlignment Alignment
      {
         get { return _alignment; }
         set
         {
            _flag |= (int)FlagProperty.FLAG_ALIGNMENT;
            _alignment = value;
         }
      }

      /// <summary>
      /// Gets or sets the tag Text.
      /// </summary>
      public string Text
      {
         get { return _text; }
         set
         {
            _flag |= (int)FlagProperty.FLAG_TEXT;
            _text = value;
         }
      }

      /// <summary>
      /// Gets or sets the tag type.
      /// </summary>
      /// <remarks>
      /// Returns a <see cref="MedicalViewerTagType"/>.
      /// </remarks>
      public MedicalViewerTagType Type
      {
         get { return _type; }
         set
         {
            _flag |= (int)FlagProperty.FLAG_TYPE;
            _type = value;
         }
      }

      int _position;

      MedicalViewerTagAlignment _alignment;

      string _text;

      MedicalViewerTagType _type;

      /// <summary>
      /// A combination of FlagProperty bits.
      /// </summary>
      internal int _flag;

      internal enum FlagProperty
      {
         FLAG_POSITION = 0x0001,
         FLAG_ALIGNMENT = 0x0002,
         FLAG_TYPE = 0x0004,
         FLAG_TEXT = 0x0008,
         /// <summary>
         /// FLAG_ALL is the OR of the four single bits, 0x1 | 0x2 | 0x4 | 0x8 = 0xF.
         /// </summary>
         FLAG_ALL = 0x000F
      };
   }
}
