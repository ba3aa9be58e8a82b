/*
 * Exposes, read-only, the value type stored in the descriptor's _valueType field.
 */
namespace Leadtools.Forms.Ocr.Professional
{
   public partial class OcrSettingDescriptor
   {
      public virtual OcrSettingValueType ValueType
      {
         get { return _valueType; }
      }
   }
}
