using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

namespace de.syriRia.Common
{
  /// <summary>
  /// Katalog mit Listen von Einträgen für die auch geprüft wird ob die einzelnen
  /// Elemente der listen übereinstimmen.
  /// </summary>
  /// <typeparam name="TKey"></typeparam>
  /// <typeparam name="TItem"></typeparam>
  public class ListCatalog<TKey, TItem> : IEnumerable<KeyValuePair<TKey, TItem>>
  {
    private Handler<bool, TItem, TItem> mItemEquals;
    /// <summary>
    /// Funktion die festellt ob zwei Elemente gleich sind. Methodensignatur
    /// bool ItemEquals(TItem item1, TItem item2)
    /// </summary>
    public Handler<bool, TItem, TItem> ItemEquals
    {
      get { return mItemEquals; }
      set { mItemEquals = value; }
    }

    bool mIgnoreDuplicateListItems;

    public bool IgnoreDuplicateListItems
    {
      get { return mIgnoreDuplicateListItems; }
      private set { mIgnoreDuplicateListItems = value; }
    }

    public ListCatalog() :
      this(false)
    {
    }

    Dictionary<TKey, List<TItem>> mCatalog = new Dictionary<TKey, List<TItem>>();

    /// <summary>
    /// Katalog
    /// </summary>
    public Dictionary<TKey, List<TItem>> Catalog
    {
      get { return mCatalog; }
    }

    public ListCatalog(bool ignoreDuplicateListItems)
    {
      IgnoreDuplicateListItems = ignoreDuplicateListItems;
    }

    /// <summary>
    /// Index operator
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public List<TItem> this[TKey index]
    {
      get
      {
        if (this.Catalog.ContainsKey(index))
        {
          return this.Catalog[index];
        }
        return null;
      }
    }

    /// <summary>
    /// Gibt Zugriff auf alle Schlüssel
    /// </summary>
    public ICollection<TKey> Keys
    {
      get { return this.Catalog.Keys; }
    }

    public void Add(TKey key, TItem item)
    {
      bool added;
      this.Add(key, item, out added);
    }

    /// <summary>
    /// Neuen Itme zur liste hinzufügen
    /// </summary>
    /// <param name="key">Index des Items</param>
    /// <param name="item">Das Element welches hinzugefügt wird</param>
    /// <param name="added">Enthält wahr falls das Element zur Liste hinzugefügt wurde</param>
    public void Add(TKey key, TItem item, out bool added)
    {
      added = true;

      List<TItem> list = null;
      if (this.Catalog.ContainsKey(key))
      {
        list = this.Catalog[key];
        if (this.IgnoreDuplicateListItems)
        {
          if (this.ItemEquals != null)
          {
            added = !list.Exists(delegate(TItem obj) { return this.ItemEquals(item, obj); });
          }
          else
          {
            added = !(list.Contains(item));
          }
        }
        else
        {
          added = true;
        }
      }
      else
      {
        list = new List<TItem>();
        this.Catalog.Add(key, list);
      }
      if (added)
      {
        list.Add(item);
      }
    }

    /// <summary>
    /// Entfernt einen Wert
    /// </summary>
    /// <param name="key">Schlüssel</param>
    /// <param name="item">Wert</param>
    /// <returns>Wahr wenn der Wert gelöscht wurde</returns>
    public bool Remove(TKey key, TItem item)
    {
      bool removed = false;
      List<TItem> list = null;
      if (this.Catalog.ContainsKey(key))
      {
        list = this.Catalog[key];
        // A null list can only come through the public Catalog dictionary. It is dropped here.
        if (list == null)
        {
          this.Catalog.Remove(key);
        }
        else
        {
          // Removes only the first match.
          int index = (this.ItemEquals != null)
            ? list.FindIndex(delegate(TItem obj) { return this.ItemEquals(item, obj); })
            : list.IndexOf(item);
          if (index >= 0)
          {
            list.RemoveAt(index);
            removed = true;

            // Removing the last item drops the key, so ContainsKey stays consistent with non-empty
            // lists.
            if (list.Count == 0)
            {
              this.Catalog.Remove(key);
            }
          }
        }
      }
      return removed;
    }

    /// <summary>
    /// Entfernt eine Liste
    /// </summary>
    /// <param name="key"></param>
    /// <returns>Wahr wenn der Wert gelöscht wurde</returns>
    public bool Remove(TKey key)
    {
      bool removed = false;
      if (this.Catalog.ContainsKey(key))
      {
        this.Catalog.Remove(key);
        removed = true;
      }
      return removed;
    }

    /// <summary>
    /// Gibt an ob ein schlüssel vorhanden ist
    /// </summary>
    /// <param name="key">Schlüssel</param>
    /// <returns>Wahr wenn ein Wert zu diesem Schlüssel gefunden wurde</returns>
    public bool ContainsKey(TKey key)
    {
      return this.Catalog.ContainsKey(key);
    }

    /// <summary>
    /// Gibt an ob ein schlüssel vorhanden ist
    /// </summary>
    /// <param name="key">Schlüssel</param>
    /// <param name="item"></param>
    /// <returns>Wahr wenn ein Wert zu diesem Schlüssel gefunden wurde</returns>
    public bool Contains(TKey key, TItem item)
    {
      return this.Catalog.ContainsKey(key) &&
             ((this.ItemEquals != null)
               ? this.Catalog[key].Exists(delegate(TItem obj) { return this.ItemEquals(item, obj); })
               : this.Catalog[key].Contains(item));
    }

    /// <summary>
    /// Gibt den Katalog als String
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      string pairsep = "";
      string sep = "";
      
      foreach (KeyValuePair<TKey, List<TItem>> pair in this.Catalog)
      {
        sep = "";
        sb.Append(pairsep)
          .Append(pair.Key)
          .Append(": [");
        foreach (TItem item in pair.Value)
        {
          sb.Append(sep)
            .Append(item.ToString());
          sep = ", ";
        }
        sb.Append("]");
        pairsep = " - ";
      }
      return sb.ToString();
    }

    #region IEnumerable Members

    /// <summary>
    /// Flattens to one pair per item. The key order is that of the dictionary.
    /// </summary>
    public IEnumerator<KeyValuePair<TKey, TItem>> GetEnumerator()
    {
      foreach (KeyValuePair<TKey, List<TItem>> pair in this.Catalog)
      {
        foreach (TItem item in pair.Value)
        {
          yield return new KeyValuePair<TKey, TItem>(pair.Key, item);
        }
      }
    }

    #endregion

    #region IEnumerable Members

    IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    #endregion
  }
}
