/*
 * Holds IWartezimmer entries in a settable List that keeps insertion order.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IcolWartezimmerModel
    {
        List<IWartezimmer> WartezimmerListe { get; set; }
    }
}
