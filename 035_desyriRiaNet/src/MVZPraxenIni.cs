namespace de.syriRia.Net
{
    using System;
    using System.IO;
    using System.Xml.Serialization;    
    using System.Collections.Generic;    
    using de.syriRia.Diagnostics;
    using System.Threading;


    /// <summary>
    /// MVZPraxnIni
    /// </summary>
    [Serializable()]
    public class MVZPraxenIni
    {
        private List<MVZPraxis> mMVZPraxen = new List<MVZPraxis>();
        public List<MVZPraxis> MVZPraxen
        {
            get { return this.mMVZPraxen; }
            set { this.mMVZPraxen = value; }
        }

        public int GetCount()
        {
            return mMVZPraxen.Count;
        }

        public MVZPraxis GetMVZPraxis(int i)
        {
            return mMVZPraxen[i];
        }

        /// <summary>
        /// Numbers that fail to parse are not an error; MVZNummer and PraxisId then keep their
        /// default of 0.
        /// </summary>
        public void AddPraxis(string guid, string ipAdresse, string mvzNummerStr, string port, string praxisIdStr, string praxisName, string servername)
        {
            MVZPraxis mvzPraxis = new MVZPraxis();
            mvzPraxis.Guid = guid;
            mvzPraxis.IpAdresse = ipAdresse;

            int mvzNummer = 0;
            if (int.TryParse(mvzNummerStr, out mvzNummer))
            {
                mvzPraxis.MVZNummer = mvzNummer;
            }

            mvzPraxis.Port = port;

            int praxisId = 0;
            if (int.TryParse(praxisIdStr, out praxisId))
            {
                mvzPraxis.PraxisId = praxisId;
            }
            mvzPraxis.PraxisName = praxisName;
            mvzPraxis.Servername = servername;
            this.MVZPraxen.Add(mvzPraxis);
        }
        
        #region Methoden

        #region Laden

        /// <summary>
        /// A missing file returns null, not an empty list and not an exception, so callers must
        /// check for null.
        /// </summary>
        public static MVZPraxenIni Load(string iniPath)
        {
            // Deserialisiert die Settings aus der Datei
            MVZPraxenIni settings = null;
            string errMessage = "";
            if (File.Exists(iniPath))
            {
                int a_tryCount = 3;
                int a_delayTimeInMs = 250;

                // Up to three attempts with 250 ms between them, since the file may still be
                // locked by another process; the longest delay is 3 × 250 = 750 ms, because the
                // pause also follows the last failed attempt.
                for (int i = 0; i < a_tryCount; i++)
                {
                    try
                    {
                        // Only read access is asked for; with no share mode given, the open
                        // fails while another process is writing the file.
                        using (FileStream fileStream = new FileStream(iniPath, FileMode.Open, FileAccess.Read))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(MVZPraxenIni));    
                            settings = (MVZPraxenIni)serializer.Deserialize(fileStream);
                            errMessage = "";
                            break; // Wenn wir hier sind, müssen wir nicht nochmal probieren.
                        }
                    }
                    catch (Exception ex)
                    {
                        // Wir konnten die Datei nicht öffnen. 
                        // Möglichweise ist sie noch gesperrt. 
                        // Lass einen Timeout und versuch es nochmal.
                        errMessage = ex.Message;
                        Verboser.WriteLineError(ex);
                        System.Threading.Thread.Sleep(a_delayTimeInMs);
                    }

                }

            }

            // Wenn Fehlermelding, dann raus hier
            if (errMessage != "")
            {
                // Only the message of the last failure is kept; the earlier ones are only logged.
                throw new Exception(string.Format("Die Settings konnten {0} nicht geladen werden: {1}", iniPath, errMessage));
            }

            // Null when the file does not exist.
            return settings;
        }
        #endregion

        #region Speichern

        public void Save(string iniPath)
        {
            // Speichert die Settings in die Datei

            string errMessage = "";
            
            int a_tryCount = 3;
            int a_delayTimeInMs = 250;
            

            for (int i = 0; i < a_tryCount; i++)
            {
                try
                {
                    // FileMode.Create truncates the file first, so a failure during serialization
                    // can leave an empty or partial file until a later attempt succeeds.
                    using (FileStream fileStream = new FileStream(iniPath, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(MVZPraxenIni));
                        serializer.Serialize(fileStream, this);
                    }
                    errMessage = "";
                    break;// Hat geklappt, kein weiterer Versuch nötig
                }
                catch (Exception ex)
                {
                    // Wir konnten die Datei nicht öffnen. 
                    // Möglichweise ist sie noch gesperrt. 
                    // Lass einen Timeout und versuch es nochmal.
                    errMessage = ex.Message;
                    Verboser.WriteLineError(ex);
                    Thread.Sleep(a_delayTimeInMs);
                }
            }

            // Wenn Fehlermelding, dann raus hier
            if (errMessage != "")
            {
                // Thrown only after all three attempts have failed.
                throw new Exception(string.Format("Die Settings konnten {0} nicht abgespeichert werden: {1}", iniPath, errMessage));
            }
        }
        #endregion
        #endregion
    }
}
