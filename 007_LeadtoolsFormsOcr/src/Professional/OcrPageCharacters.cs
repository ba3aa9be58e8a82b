/*
 * Provides a read-only view of the per-zone character results of one OCR page. The view wraps the
 * list it is given and keeps a reference to the page. Lookups go by list position or by a zone's
 * ZoneIndex. Every mutating member of the collection interfaces throws, and enumeration uses a
 * nested enumerator that walks the list through the public indexer.
 */
using System;
using System.Collections.Generic;

using Leadtools.Forms.Ocr;
using Leadtools.Forms.Ocr.Common;

namespace Leadtools.Forms.Ocr.Professional
{
   public class OcrPageCharacters : MarshalByRefObject, IOcrPageCharacters
   {
      List<IOcrZoneCharacters> _list;
      IOcrPage _page;

      private OcrPageCharacters() { } // prevent default constructor

      /// <summary>
      /// Keeps a reference to the caller's list, not a copy, so later changes to that list show
      /// through this view.
      /// </summary>
      internal OcrPageCharacters(IOcrPage page, List<IOcrZoneCharacters> zoneCharacters)
      {
         _page = page;
         _list = zoneCharacters;
      }

      #region IOcrPageCharacters Members


      #region IList<IOcrZoneCharacters> Members

      /// <summary>
      /// Null is rejected with ArgumentNullException instead of being searched for in the list.
      /// </summary>
      public virtual int IndexOf(IOcrZoneCharacters zoneCharacters)
      {
         if (zoneCharacters == null)
            throw new ArgumentNullException("zoneCharacters");
         return _list.IndexOf((IOcrZoneCharacters)zoneCharacters);
      }

      /// <summary>
      /// The mutating IList and ICollection members are implemented explicitly and throw
      /// NotImplementedException, which matches IsReadOnly returning true.
      /// </summary>
      void System.Collections.Generic.IList<IOcrZoneCharacters>.Insert(int index, IOcrZoneCharacters item)
      {
         throw new NotImplementedException();
      }

      void System.Collections.Generic.IList<IOcrZoneCharacters>.RemoveAt(int index)
      {
         throw new NotImplementedException();
      }

      public virtual IOcrZoneCharacters this[int index]
      {
         get
         {
            return _list[index];
         }
         set
         {
            // Writing through the indexer always throws; only reads are supported.
            throw new NotImplementedException();
         }
      }

      #endregion

      #region ICollection<IOcrZoneCharacters> Members

      void System.Collections.Generic.ICollection<IOcrZoneCharacters>.Add(IOcrZoneCharacters item)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Delegates to List.CopyTo, so its argument checks and exceptions apply unchanged.
      /// </summary>
      public virtual void CopyTo(IOcrZoneCharacters[] array, int arrayIndex)
      {
         _list.CopyTo(array, arrayIndex);
      }

      void System.Collections.Generic.ICollection<IOcrZoneCharacters>.Clear()
      {
         throw new NotImplementedException();
      }

      public virtual bool Contains(IOcrZoneCharacters zoneCharacters)
      {
         if (zoneCharacters == null)
            throw new ArgumentNullException("zoneCharacters");
         return _list.Contains((IOcrZoneCharacters)zoneCharacters);
      }

      public virtual int Count
      {
         get { return _list.Count; }
      }

      public virtual bool IsReadOnly
      {
         get { return true; }
      }

      bool System.Collections.Generic.ICollection<IOcrZoneCharacters>.Remove(IOcrZoneCharacters item)
      {
         throw new NotImplementedException();
      }

      #endregion

      #region IEnumerable<IOcrZoneCharacters> Members

      public virtual IEnumerator<IOcrZoneCharacters> GetEnumerator()
      {
        // Each call returns a new enumerator positioned before the first element.
        IEnumerator<IOcrZoneCharacters> returnValue = new OcrPageCharactersEnumerator(this);
        return returnValue;
      }

      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        System.Collections.IEnumerator returnValue = new OcrPageCharactersEnumerator(this);
        return returnValue;
      }

      #endregion

      public virtual IOcrPage Page
      {
         get { return _page; }
      }

      /// <summary>
      /// Linear search that returns the first entry whose ZoneIndex matches, or null when none
      /// does; the argument is compared with ZoneIndex, not with the position in this list.
      /// </summary>
      public virtual IOcrZoneCharacters FindZoneCharacters(int zoneIndex)
      {
         IOcrZoneCharacters zoneCharacters = null;

         foreach (IOcrZoneCharacters tempZoneCharacters in _list)
         {
            zoneCharacters = tempZoneCharacters;
            if (zoneCharacters.ZoneIndex == zoneIndex)
               return zoneCharacters;
         }

         return null;
      }

      /// <summary>
      /// Enumerator that uses the collection's own list object as a sentinel in _current to mean
      /// "not on an element", and uses _index == -1 to mean "no more elements".
      /// </summary>
      private class OcrPageCharactersEnumerator : System.Collections.Generic.IEnumerator<IOcrZoneCharacters>
      {
                   OcrPageCharacters _collection;
                   int _index;
         private   object _current;
         private   IOcrZoneCharacters _currentT;
         public    OcrPageCharactersEnumerator(OcrPageCharacters collection)
         {
           _collection = collection;
           // Until MoveNext succeeds, _current holds the sentinel, so reading Current throws
           // InvalidOperationException.
           _current = _collection._list;
           int index;
           // An empty collection starts at -1, so the first MoveNext returns false.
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
             // Either sentinel case throws, whether enumeration has not started yet or has
             // finished.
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
         public virtual IOcrZoneCharacters Current
         {
           get
           {
             if (_current == _collection._list)
             {
               if (_index == 0)
                 throw new System.InvalidOperationException();
               throw new System.InvalidOperationException();
             }
             IOcrZoneCharacters returnValue = _currentT;
             return returnValue;
           }
         }
         public virtual bool MoveNext()
         {
           bool returnData;
           // After the last element _index is -1, so this call restores the sentinel and reports
           // the end.
           if (_index < 0)
           {
             _current = _collection._list;
             returnData = false;
           }
           else
           {
             _current = _collection[_index];
             _currentT = _collection[_index];
             _index = _index + 1;
             // With two elements: the first call returns element 0 and moves to 1, the second
             // returns element 1 and sets _index to -1, and the third returns false.
             if (_index == _collection.Count)
               _index = -1;
             returnData = true;
           }
           bool returnValue = returnData;
           return returnValue;
         }
         /// <summary>
         /// Restores the start state the constructor set, using the current Count.
         /// </summary>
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
      #endregion
   }
}
