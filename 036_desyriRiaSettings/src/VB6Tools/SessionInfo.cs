using System;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace de.syriRia.Settings.VB6Tools
{
    /// <summary>
    /// Info über die SessionID, aktuellen User etc. für VB6
    /// </summary>
    [Guid("B64C8EF8-A6C1-4F40-8B18-A8A9048C3992")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SessionInfo : ISessionInfo
    {
        /// <summary>
        /// Liefert die SessionID des zugehörigen Prozesses 
        /// von VB6
        /// </summary>
        public Int32 GetSessionID()
        {
            // Terminal-services session of this process, read over COM by the VB6 client.
            return Process.GetCurrentProcess().SessionId;
        }
        /// <summary>
        /// Liefert den Benutzer, welcher den C# Prozess ausgelöst hat
        /// von VB6
        /// </summary>
        public string GetProcessUser()
        {
            // Name of the user running this process, not of the COM caller if they differ.
            return Environment.UserName;
        }

    }

}
