using System;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// Represents a user dictionary item. Implements <see cref="IOcrUserDictionaryItem"/> and <see cref="System.MarshalByRefObject"/>
   /// </summary>
   /// <remarks>Instances of this class are created by the <see cref="OcrUserDictionary.CreateItem"/> method. 
   /// </remarks>
   public class OcrUserDictionaryItem : MarshalByRefObject, IOcrUserDictionaryItem
   {
      // The value string.
      private string _value;

      // The styles.
      private OcrUserDictionaryItemStyles _styles;

      /// <summary>
      /// The string value of this item.
      /// </summary>
      public virtual string Value
      {
         get
         {
            string result = _value;
            return result;
         }
      }

      /// <summary>
      /// The value has already been checked as non-empty by CreateItem, which is the only shown
      /// caller.
      /// </summary>
      internal OcrUserDictionaryItem(string value, OcrUserDictionaryItemStyles styles)
      {
         _value = value;
         _styles = styles;
      }

      private OcrUserDictionaryItem()
      {
      }

   }

}
