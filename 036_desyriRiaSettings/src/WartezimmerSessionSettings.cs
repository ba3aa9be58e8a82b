/*
 * Keeps one filter per wartebereichId with a shared default as fallback. SetFilter adds or
 * replaces the entry for an id, and GetFilter returns that entry, or DefaultFilter when the id has
 * none. DefaultFilter stays null until SetDefaultFilter is called.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings
{
    public class WartezimmerSessionSettings
    {
        public WartezimmerFilter DefaultFilter { get; private set; }
        /// <summary>
        /// This is a public field, so callers can also change entries directly without going
        /// through SetFilter.
        /// </summary>
        public Dictionary<int, WartezimmerFilter> CurrentFilter;

        public WartezimmerSessionSettings()
        {
            CurrentFilter = new Dictionary<int, WartezimmerFilter>();
        }

        public void SetDefaultFilter(WartezimmerFilter defaultFilter)
        {
            DefaultFilter = defaultFilter;
        }

        public void SetFilter(int wartebereichId, WartezimmerFilter filter)
        {
            if (!CurrentFilter.ContainsKey(wartebereichId))
            {
                CurrentFilter.Add(wartebereichId, filter);
            }
            else
            {
                CurrentFilter[wartebereichId] = filter;
            }
        }

        public WartezimmerFilter GetFilter(int wartebereichId)
        {
            if (CurrentFilter.ContainsKey(wartebereichId))
            {
                return CurrentFilter[wartebereichId];
            }
            else
            {
                return DefaultFilter;
            }
        }
    }
}
