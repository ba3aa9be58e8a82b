using System;
using Leadtools.Forms.Ocr.Professional.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   public partial class OcrUserDictionary
   {
      private string _fileName;
      private string _defaultSectionName;

      /// <summary>The dictionary file in use (null: none).</summary>
      public virtual string FileName
      {
         get { CheckIfOk(); return _fileName; }
      }

      public virtual string DefaultSectionName
      {
         get { CheckIfOk(); return _defaultSectionName; }
      }

      /// <summary>Makes the engine use the dictionary file with the given default section (a null file name: none).</summary>
      public virtual unsafe void Use(string fileName, string defaultSectionName)
      {
         CheckIfOk();
         CheckSectionNameLength(defaultSectionName, "defaultSectionName");
         using (String2Ansi fileNameAnsi = new String2Ansi(fileName))
         using (String2Ansi defaultSectionNameAnsi = new String2Ansi(defaultSectionName))
            ExceptionHelper.Check(NativeMethods.RecUseUserDictionary(_owner.Engine.RecHelper, _owner.Engine.SID, fileNameAnsi, defaultSectionNameAnsi));
         _fileName = fileName;
         _defaultSectionName = defaultSectionName;
      }
   }
}
