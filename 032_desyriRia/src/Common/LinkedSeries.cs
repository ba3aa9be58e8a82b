using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
  /// <summary>
  /// Stellt eine miteinander verkettete liste von SeriesID dar
  /// </summary>
  [Serializable()]
  public sealed class LinkedSeries
  {
    private List<int> mLinkedSeriesIDs;

    /// <summary>
    /// Constr.
    /// </summary>
    public LinkedSeries()
    {
    }

    /// <summary>
    /// Constr.
    /// </summary>
    public LinkedSeries(List<int> ids)
    {
      mLinkedSeriesIDs = ids;
    }

    /// <summary>
    /// Gets or sets the linked series ids.
    /// </summary>
    /// <value>The linked series ids.</value>
    public List<int> LinkedSeriesIDs
    {
      get { return mLinkedSeriesIDs; }
      set { mLinkedSeriesIDs = value; }
    }

    /// <summary>
    /// Anzahl der in der Liste enthaltenen Elemente
    /// </summary>
    public int Count
    {
      get
      {
        if (mLinkedSeriesIDs == null) return 0;
        return mLinkedSeriesIDs.Count;
      }
    }

    /// <summary>
    /// Index der Serien.
    /// </summary>
    /// <param name="serie">Serie.</param>
    /// <returns>Position der Serie in der Liste.</returns>
    public int IndexOf(Interfaces.ISeriesInfo serie)
    {
      // A null list is treated as empty.
      if(mLinkedSeriesIDs != null)
        return mLinkedSeriesIDs.IndexOf(serie.SeriesID);

      return -1;
    }

    /// <summary>
    /// Gibt zurück ob die Liste die übergebene Serie enthält.
    /// </summary>
    /// <param name="serie"></param>
    /// <returns>Tru falls eie Serie im Index den Linked Series liegt.</returns>
    public bool Equals(int i, Interfaces.ISeriesInfo serie)
    {
      // Checks the bounds first, so any index outside 0..Count-1 gives false instead of throwing.
      return (i > -1) && (i < Count) && (mLinkedSeriesIDs[i] == serie.SeriesID);
    }
  }
}
