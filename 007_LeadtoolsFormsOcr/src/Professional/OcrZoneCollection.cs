/*
 * Keeps a managed list of OcrZone values that mirrors the zones of one engine page. Each public
 * mutator first changes the engine page through ZonesHelper, using the owning page's handle and
 * resolution, then applies the same change to the list and renumbers each zone's Id to its
 * position. Removals also re-read every remaining zone from the engine. Every public member first
 * calls CheckIfOk, which throws once ResetOwner has cleared the owning page and otherwise defers
 * to the page's own check.
 */
using System;
using System.Collections.Generic;

using Leadtools;
using Leadtools.Forms;
using Leadtools.Forms.Ocr;
using Leadtools.Forms.Ocr.Professional.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   public unsafe class OcrZoneCollection : MarshalByRefObject, IOcrZoneCollection
   {
      List<OcrZone> _list;
      /// <summary>
      /// Null after ResetOwner, which makes the collection unusable.
      /// </summary>
      OcrPage     _owner;

      private OcrZoneCollection() { } // prevent default constructor

      // Methods

      internal OcrZoneCollection(OcrPage owner)
      {
         _owner = owner;
         _list = new List<OcrZone>();
      }

      #region IList<OcrZone> Members

      /// <summary>
      /// An index of -1 means append; otherwise the index must be between 0 and Count inclusive, so
      /// with 3 zones 0 to 3 are accepted.
      /// </summary>
      public virtual void Insert(int index, OcrZone zone)
      {
         CheckIfOk();
         int count = this.Count;
         if (index == -1)
            index = count;

         if (index < 0 || index > count)
            throw new ArgumentOutOfRangeException("index", index, "Must be a value between 0 and " + count);

         // The zone is passed by ref, so whatever the engine writes back is what goes into the
         // list.
         ZonesHelper.InsertZone(_owner.Owner.Owner.MyEngine, _owner.HPage, index, ref zone, _owner.DpiX, _owner.DpiY);

         _list.Insert(index, zone);

         CheckAgainstEngineZones();
         // Renumbering gives every zone after the insertion point a new Id equal to its new
         // position.
         UpdateZoneIndicies();
      }

      public virtual int IndexOf(OcrZone zone)
      {
         CheckIfOk();
         return _list.IndexOf(zone);
      }

      /// <summary>
      /// The engine zone is removed first; an out-of-range index is therefore reported by
      /// ZonesHelper or by List.RemoveAt, not by a check here.
      /// </summary>
      public virtual void RemoveAt(int index)
      {
         CheckIfOk();

         ZonesHelper.RemoveZone(_owner.Owner.Owner.MyEngine, _owner.HPage, index);
         _list.RemoveAt(index);
         // Refreshes every remaining zone from the engine in pixel units, so the managed copies
         // match the engine after the removal.
         ZonesHelper.UpdateAllZonesFromEngine(_owner.Owner.Owner.MyEngine, _owner.HPage, _list, _owner.DpiX, _owner.DpiY, LogicalUnit.Pixel);

         CheckAgainstEngineZones();
         UpdateZoneIndicies();
      }

      public virtual OcrZone this[int index]
      {
         get
         {
            CheckIfOk();
            return _list[index];
         }
         set
         {
            CheckIfOk();

            // This is the highest valid index, so an empty collection gives -1 and every index is
            // rejected with "between 0 and -1".
            int count = _list.Count - 1;

            if (index < 0 || index > count)
               throw new ArgumentOutOfRangeException("index", index, "Must be a value between 0 and " + count);

            // The engine is updated first, and the value it hands back by ref is stored.
            ZonesHelper.UpdateZone(_owner.Owner.Owner.MyEngine, _owner.HPage, index, ref value, _owner.DpiX, _owner.DpiY);
            _list[index] = value;

            CheckAgainstEngineZones();
            UpdateZoneIndicies();
         }
      }

      #endregion

      #region ICollection<OcrZone> Members

      public virtual void Add(OcrZone zone)
      {
         CheckIfOk();
         int count = _list.Count;

         // The engine gets the new zone at the end position, matching List.Add on the managed
         // side.
         ZonesHelper.InsertZone(_owner.Owner.Owner.MyEngine, _owner.HPage, count, ref zone, _owner.DpiX, _owner.DpiY);

         _list.Add(zone);

         CheckAgainstEngineZones();
         UpdateZoneIndicies();
      }

      public virtual void CopyTo(OcrZone[] array, int arrayIndex)
      {
         if (array == null)
            throw new ArgumentNullException("array");

         CheckIfOk();

         // Copies in list order starting at arrayIndex, with no check that the array has room
         // beyond normal array bounds.
         int index = arrayIndex;
         foreach (OcrZone zone in _list)
            array[index++] = zone;
      }

      public virtual void Clear()
      {
         CheckIfOk();

         // Removes every zone from the engine page before emptying the list.
         ZonesHelper.RemoveAllZones(_owner.Owner.Owner.MyEngine, _owner.HPage);
         _list.Clear();

         CheckAgainstEngineZones();
         UpdateZoneIndicies();
      }

      public virtual bool Contains(OcrZone zone)
      {
         CheckIfOk();
         return _list.Contains(zone);
      }

      public virtual int Count
      {
         get
         {
            CheckIfOk();
            return _list.Count;
         }
      }

      public virtual bool IsReadOnly
      {
         get 
         { 
            CheckIfOk();  
            return false;
         }
      }

      public virtual bool Remove(OcrZone zone)
      {
         CheckIfOk();
         bool returnValue;
         // The position is found by the list's equality check and is used for the engine removal;
         // a zone that is not found returns false and leaves the engine untouched.
         int index = _list.IndexOf(zone);
         if (index != -1)
         {
            ZonesHelper.RemoveZone(_owner.Owner.Owner.MyEngine, _owner.HPage, index);
            bool returnData = _list.Remove(zone);
            ZonesHelper.UpdateAllZonesFromEngine(_owner.Owner.Owner.MyEngine, _owner.HPage, _list, _owner.DpiX, _owner.DpiY, LogicalUnit.Pixel);

            CheckAgainstEngineZones();
            UpdateZoneIndicies();

            returnValue = returnData;
         }
         else
            returnValue = false;
         return returnValue;
      }

      #endregion

      #region IEnumerable<OcrZone> Members

      public virtual IEnumerator<OcrZone> GetEnumerator()
      {
        IEnumerator<OcrZone> returnValue = new OcrZoneCollectionEnumerator(this);
        return returnValue;
      }
      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        System.Collections.IEnumerator returnValue = new OcrZoneCollectionEnumerator(this);
        return returnValue;
      }

      #endregion

      /// <summary>
      /// Detaches the collection from its page, after which every member that calls CheckIfOk
      /// throws InvalidOperationException.
      /// </summary>
      internal void ResetOwner()
      {
         _owner = null;
      }

      internal void CheckIfOk()
      {
         if (_owner == null)
            throw new InvalidOperationException("Zone collection is not part of a valid page");

         _owner.CheckIfOk();
      }

      /// <summary>
      /// Changes only the managed list, without calling the engine or renumbering Ids, so the
      /// caller must keep the engine and the list consistent.
      /// </summary>
      internal void AddZoneInternal(OcrZone zone)
      {
         _list.Add(zone);
      }

      internal void UpdateZoneInternal(int index, OcrZone zone)
      {
         _list[index] = zone;
      }

      internal void UpdateFromEngine()
      {
         // Unlike the public members, this does not call CheckIfOk before reading the owner's
         // engine and page handle.
         ZonesHelper.UpdateAllZonesFromEngine(_owner.Owner.Owner.MyEngine, _owner.HPage, _list, _owner.DpiX, _owner.DpiY, LogicalUnit.Pixel);
      }

      internal void CheckAgainstEngineZones()
      {
      }

      internal void UpdateZoneIndicies()
      {
         int z = 0;
         while (z < _list.Count)
         {
            // Each element is read, given an Id equal to its position, and written back so the
            // list holds the updated Id.
            OcrZone zone = _list[z];
            zone.Id = z;
            _list[z] = zone;
            z++;
         }
       }

      private class OcrZoneCollectionEnumerator : System.Collections.Generic.IEnumerator<OcrZone>
      {
                   OcrZoneCollection _collection;
                   int _index;
      private   object _current;
      private   OcrZone _currentT;
        public OcrZoneCollectionEnumerator(OcrZoneCollection collection)
        {
          // Validates the owning page directly when the enumerator is created.
          collection._owner.CheckIfOk();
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
        public virtual OcrZone Current
        {
          get
          {
            if (_current == _collection._list)
            {
              if (_index == 0)
                throw new System.InvalidOperationException();
              throw new System.InvalidOperationException();
            }
            OcrZone returnValue = _currentT;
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
            // Goes through the collection's indexer, so each step calls CheckIfOk and stops with
            // an exception if the page becomes invalid mid-enumeration.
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
