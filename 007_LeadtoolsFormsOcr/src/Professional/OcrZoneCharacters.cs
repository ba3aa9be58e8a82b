/*
 * Holds the recognized characters of one zone, identified by a zone index fixed at construction,
 * as a mutable list. GetWords groups consecutive characters into words. A word ends at a character
 * flagged EndOfWord or at the end of the list. Each word's text skips spaces, and its bounds are
 * the union of the non-space character rectangles, converted to the requested unit. A nested
 * enumerator walks the list through the indexer in the same way as the other collection
 * enumerators.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Leadtools.Forms.Ocr;
using Leadtools.Forms.Ocr.Common;
using Leadtools.Forms;

namespace Leadtools.Forms.Ocr.Professional
{
   public class OcrZoneCharacters : MarshalByRefObject, IOcrZoneCharacters
   {
      List<OcrCharacter> _list;
      int _zoneIndex = 0;

      private OcrZoneCharacters() { } // prevent default constructor

      /// <summary>
      /// The zone index is set only here; ZoneIndex exposes it read-only.
      /// </summary>
      internal OcrZoneCharacters(int zoneIndex)
      {
         _list = new List<OcrCharacter>();
         _zoneIndex = zoneIndex;
      }

      #region IList<IOcrCharacter> Members

      public virtual void Insert(int index, OcrCharacter character)
      {
         _list.Insert(index, character);
      }

      public virtual int IndexOf(OcrCharacter character)
      {
         return _list.IndexOf(character);
      }

      public virtual void RemoveAt(int index)
      {
         _list.RemoveAt(index);
      }

      public virtual OcrCharacter this[int index]
      {
         get
         {
            return _list[index];
         }
         set
         {
            _list[index] = value;
         }
      }

      #endregion

      #region ICollection<IOcrCharacter> Members

      public virtual void Add(OcrCharacter character)
      {
         _list.Add(character);
      }

      public virtual void CopyTo(OcrCharacter[] array, int arrayIndex)
      {
         _list.CopyTo(array, arrayIndex);
      }

      public virtual void Clear()
      {
         _list.Clear();
      }

      public virtual bool Contains(OcrCharacter character)
      {
         return _list.Contains(character);
      }

      public virtual int Count
      {
         get { return _list.Count; }
      }

      /// <summary>
      /// Unlike the page-level view, this collection can be changed, and every mutator goes
      /// straight to the underlying List.
      /// </summary>
      public virtual bool IsReadOnly
      {
         get { return false; }
      }

      public virtual bool Remove(OcrCharacter character)
      {
         return _list.Remove(character);
      }

      #endregion

      #region IEnumerable<IOcrCharacter> Members

      public virtual IEnumerator<OcrCharacter> GetEnumerator()
      {
        IEnumerator<OcrCharacter> returnValue = new OcrZoneCharactersEnumerator(this);
        return returnValue;
      }

      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        System.Collections.IEnumerator returnValue = new OcrZoneCharactersEnumerator(this);
        return returnValue;
      }

      #endregion

      #region IOcrZoneCharacters Members

      public virtual int ZoneIndex
      {
         get { return _zoneIndex; }
      }

      /// <summary>
      /// Returns an empty list when there are no characters; dpiX and dpiY are used both to turn
      /// character bounds into rectangles and to convert each word's pixel rectangle into unit.
      /// </summary>
      public virtual ICollection<OcrWord> GetWords(int dpiX, int dpiY, LogicalUnit unit)
      {
         int character_index = 0;
         int start_character_index = 0;
         bool doMoveNext = true;
         int n;
         System.Drawing.RectangleF totalRc = System.Drawing.RectangleF.Empty;
         StringBuilder wordValue = null;
         List<OcrWord> returnList = null;
         
         returnList = new List<OcrWord>();

         int total_counter = _list.Count;
         while (character_index < total_counter)
         {
            // Each pass of the outer loop collects one word starting at character_index.
            totalRc = System.Drawing.RectangleF.Empty;
            start_character_index = character_index;
            doMoveNext = true;
            while (doMoveNext)
            {
               OcrCharacter currentCharacter = (OcrCharacter)_list[character_index];
               // A space adds no bounds, and while no non-space character has set totalRc, a space
               // moves the word's start past itself, so leading spaces fall outside the word's
               // index range.
               if (currentCharacter.Code != ' ')
               {
                  LogicalRectangle rc = currentCharacter.Bounds;
                  System.Drawing.RectangleF r = rc.ToRectangleF((double)dpiX, (double)dpiY);
                  if (totalRc.IsEmpty)
                     totalRc = r;
                  else
                     totalRc = System.Drawing.RectangleF.Union(totalRc, r);
               }
               else if (totalRc.IsEmpty)
                  start_character_index = character_index + 1;

               character_index++;
               // The word ends after a character whose Position has the EndOfWord flag, or when
               // the list runs out.
               doMoveNext = ((character_index < total_counter) && (((currentCharacter.Position & OcrCharacterPosition.EndOfWord) != OcrCharacterPosition.EndOfWord)));
            }
            // A run made only of spaces leaves start equal to the end, so it produces no word.
            if (start_character_index == character_index)
               continue;

            // Spaces inside the range, such as a trailing one before an EndOfWord character, are
            // left out of Value but still counted in the index range.
            wordValue = new StringBuilder();
            n = start_character_index;
            while (n < character_index)
            {
               OcrCharacter currentCharacter = (OcrCharacter)_list[n];
               if (currentCharacter.Code != ' ')
                  wordValue.Append(currentCharacter.Code);
               n++;
            }
            string word = wordValue.ToString();

            // The accumulated rectangle is labeled as pixels and then converted in place to the
            // requested unit at the same resolution.
            LogicalRectangle rectF = new LogicalRectangle(totalRc.X, totalRc.Y, totalRc.Width, totalRc.Height, LogicalUnit.Pixel);
            rectF.Convert((double)dpiX, (double)dpiY, unit, (double)dpiX, (double)dpiY);

            OcrWord ocrWord = new OcrWord();
            ocrWord.Value = word;
            ocrWord.Bounds = rectF;
            // Example: characters H, i(EndOfWord), space, t, o(EndOfWord) give "Hi" with indexes 0
            // to 1, then "to" with indexes 3 to 4, because the leading space moves the second
            // start from 2 to 3.
            ocrWord.FirstCharacterIndex = start_character_index;
            ocrWord.LastCharacterIndex = character_index - 1;

            returnList.Add(ocrWord);
         }
         return returnList;
      }
      #endregion

    /// <summary>
    /// Same sentinel design as the page-characters enumerator: _current equal to the list means
    /// "not on an element", and _index == -1 means "finished".
    /// </summary>
    private class OcrZoneCharactersEnumerator : System.Collections.Generic.IEnumerator<OcrCharacter>
    {
                 OcrZoneCharacters _collection;
                 int _index;
      private   object _current;
      private   OcrCharacter _currentT;
      public    OcrZoneCharactersEnumerator(OcrZoneCharacters collection)
      {
        _collection = collection;
        _current = _collection._list;
        int index;
        if (_collection.Count > 0)
          index = 0;
        else
          index = -1;
        _index = index;
      }

      object System.Collections.IEnumerator.Current
      {
        get
        {
          if (_current == _collection._list)
          {
            if (_index == 0)
              throw new System.InvalidOperationException();
            throw new System.InvalidOperationException();
          }
          object returnValue = _current;
          return returnValue;
        }
      }
      public virtual OcrCharacter Current
      {
        get
        {
          if (_current == _collection._list)
          {
            if (_index == 0)
              throw new System.InvalidOperationException();
            throw new System.InvalidOperationException();
          }
          OcrCharacter returnValue = _currentT;
          return returnValue;
        }
      }
      public virtual bool MoveNext()
      {
        bool returnData;
        if (_index < 0)
        {
          _current = _collection._list;
          returnData = false;
        }
        else
        {
          // Reads through the collection's indexer; both the object and typed Current values are
          // set to the same element.
          _current = _collection[_index];
          _currentT = _collection[_index];
          _index = _index + 1;
          if (_index == _collection.Count)
            _index = -1;
          returnData = true;
        }
        bool returnValue = returnData;
        return returnValue;
      }
      public virtual void Reset()
      {
        int index;
        if (_collection.Count == 0)
          index = -1;
        else
          index = 0;
        _index = index;
        _current = _collection._list;
      }
      private void _Dispose()
      {
      }
      protected virtual void Dispose(bool disposing)
      {
        if (disposing)
          _Dispose();
      }
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
    }
   }
}
