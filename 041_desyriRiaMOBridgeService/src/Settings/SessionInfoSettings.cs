/*
 * Serializable settings object that holds an executable path, a user name and a session number.
 * The parameterless constructor registers the three key names with the base class. The other
 * constructor runs it first and then sets the properties from its arguments.
 */
using System;
using de.syriRia.Settings;

namespace de.syriRia.MOBridgeService.Settings
{
    [Serializable]
    public class SessionInfoSettings : BaseIni
    {
        private const string ExePathKey = "ExePath";
        private const string UserNameKey = "UserName";
        private const string SessionIDKey = "SessionID";
        
        public SessionInfoSettings(string exePath, string userName, int sessionID)
            : this()
        {
            ExePath = exePath;
            UserName = userName;
            SessionID = sessionID;
        }

        public SessionInfoSettings() 
        {
            AddKey(ExePathKey);
            AddKey(UserNameKey);
            AddKey(SessionIDKey);
        }

        /// <summary>
        /// Pfad der Exe
        /// </summary>
        public string ExePath { get; set; }

        public string UserName { get; set; }

        public int SessionID { get; set; }

    }
}
