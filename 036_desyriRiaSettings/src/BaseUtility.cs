using System;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Shared by the scheduler server (030) and the front-end controls (002).
    /// </summary>
    public static class BaseUtility
    {
        /// <summary>
        /// Räume und Personen, die nur als Platzhalter angelegt sind, tragen "virtuell" im Namen.
        /// </summary>
        public static bool IsVirtualRoomOrPerson(string name)
        {
            return name != null && name.IndexOf("virtuell", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }

}
