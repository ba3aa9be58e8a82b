/*
 * Groups a TLStatus list, a TLMap list and a completeness flag. The lists start empty, never null,
 * and the flag starts false.
 */
using de.syriRia.Settings.Terminland;
using System.Collections.Generic;

namespace de.syriRia.Terminplaner.Terminland.Helper
{
    public class OnlineMatchingContainer
    {
        public List<TLStatus> StatusList;
        public List<TLMap> MapList;
        public bool MatchingVollständig;

        public OnlineMatchingContainer()
        {
            StatusList = new List<TLStatus>();
            MapList = new List<TLMap>();
        }
    }
}
