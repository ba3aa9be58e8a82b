using System.Collections.Generic;

namespace de.syriRia.Terminplaner.WebService
{
    public class RoomObj
    {
        public int RoomId { get; set; }

        public string RoomName { get; set; }

        /// <summary>
        /// Die Routenbeschreibung, ohne den Namen des Raumes. Gibt für jede unterstützte Sprache einen Eintrag
        /// </summary>
        public Dictionary<string, string> RoomWalkDescription { get; set; }
    }


}
