/*
 * Reads and writes TLUpDownFile objects as XML files under a given default namespace. FromFile
 * retries deserialization up to ten times, 100 ms apart, and returns null after logging if none
 * succeeds. ToFile overwrites the target and logs instead of throwing on failure.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using de.syriRia.Settings.Terminland;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner.Terminland
{
    /// <summary>
    /// Hilfsmethoden auf xml's.
    /// </summary>
    public static class XmlHelper
    {
        public static TLUpDownFile FromFile( String file, String xmlns )
        {
            TLUpDownFile updownElement = null;

            TLLog.LogIf( "Einlesen von Datei {0}...", file );

            try
            {
                const int maxAttempts = 10;
                const int pauseBetweenAttempts = 100;

                int attempt = 0;
                // attempt is declared outside the loop so that its final value shows afterwards
                // whether a read succeeded.
                for( ; attempt < maxAttempts; attempt++ )
                {
                    try
                    {
                        XmlSerializer s = new XmlSerializer( typeof( TLUpDownFile ), xmlns );
                        
                        using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            updownElement = (TLUpDownFile)s.Deserialize(stream);

                            // Breaking leaves attempt below maxAttempts. This is the only exit
                            // that skips the exception below.
                            break;
                        }
                    }
                    catch (Exception ex) 
                    {
                        TLLog.LogIf(String.Format("Versuch {0} fehlgeschlagen: {1}", attempt + 1, ex.ToString()));
                        // The pause gives another process time to finish writing or release the
                        // file before the next try.
                        Thread.Sleep(pauseBetweenAttempts);
                    }
                }

                if (attempt >= maxAttempts)
                {
                    // This exception is caught by the outer catch just below, so the caller gets
                    // null, not an exception.
                    throw new Exception(String.Format("Die xml-Datei konnte nicht gelesen werden, da die Anzahl {0} der Versuche überschritten wurde: {1}", maxAttempts, file));
                }
            }
            catch( Exception e )
            {
                TLLog.LogIf( e.ToString() );
            }

            return updownElement;
        }

        public static void ToFile( TLUpDownFile updownElement, String file, String xmlns )
        {
            try
            {
                XmlSerializer s = new XmlSerializer( updownElement.GetType(), xmlns );
                // FileMode.Create truncates an existing file. A failure partway through can
                // therefore leave it incomplete.
                using( Stream stream = new FileStream( file, FileMode.Create ) )
                {
                    s.Serialize( stream, updownElement );
                }
            }
            catch( Exception e )
            {
                TLLog.LogIf( e.ToString() );
            }
        }
    }
}
