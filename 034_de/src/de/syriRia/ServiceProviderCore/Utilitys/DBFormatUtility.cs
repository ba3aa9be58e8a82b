using System;

namespace de.syriRia.ServiceProviderCore.Utilitys
{
    public static class DBFormatUtility
    {
        /// <summary>
        /// The current time as the database formats it ("H:mm"), through the garviLin DBFORMAT object.
        /// </summary>
        public static string Jetzt()
        {
            garviLin.DBFORMAT myLib = new garviLin.DBFORMAT();

            int uhrzeit = Convert.ToInt16((string)myLib.Ben_DB_Format("J", garviLin.dbDatenArt.mdlUhrzeit));

            return myLib.DB_BEN_Format(uhrzeit, garviLin.dbDatenArt.mdlUhrzeit).ToString();
        }
    }
}
