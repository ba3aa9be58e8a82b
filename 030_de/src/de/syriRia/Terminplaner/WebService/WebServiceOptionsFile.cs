/*
 * Loads and saves the web service settings as JSON in settings.json under the root folder. Neither
 * method throws: any failure, such as a missing file or invalid JSON, is passed to the report
 * handler, and ReadOrDefault then returns null.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.Wartezimmer_Models;
using Newtonsoft.Json;
using System;
using System.IO;

namespace de.syriRia.Terminplaner.WebService
{
    public static class WebServiceOptionsFile
    {
        

        public static SettingsObject ReadOrDefault(SchreibeSystemReportHandler LogHandler)
        {
            SettingsObject settingsObject = null;
            try {
                string jsonString = File.ReadAllText(OptionsFilePath);
                settingsObject =JsonConvert.DeserializeObject<SettingsObject>(jsonString);
            }
            catch(Exception ex) {
                Log(LogHandler, ex.ToString());
            }
            return settingsObject;
        }
        public static void Save(SettingsObject settingsObject, SchreibeSystemReportHandler LogHandler)
        {
            try {
                string jsonString = JsonConvert.SerializeObject(settingsObject);
                File.WriteAllText(OptionsFilePath, jsonString);
            }catch (Exception ex)
            {
                Log(LogHandler, ex.ToString());
            }
        }
        private static string OptionsFilePath { get { return Path.Combine(Utility.GetRootFolder, "settings.json"); } }

        private static void Log(SchreibeSystemReportHandler LogHandler, string msg)
        {
            // Tells the handler to show neither a message box nor a notification.
            bool showMsgBox = false;
            bool growl = false;
            LogHandler.Invoke(ref msg, ref showMsgBox, ref growl);
        }
        
    }
}
