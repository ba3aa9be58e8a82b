/*
 * Builds the numeric identifiers for syriRiaServer log messages. Each public field combines a
 * severity, a module and a per-message number through one private helper, and is computed once
 * when the class is initialized.
 */
using System;

namespace de.syriRia
{
    /// <summary>
    /// Static class for all log message constants to improve code readability
    /// </summary>
    public static class LogMessage
    {
        private static UInt32 Make(LogType type, LogModul module, UInt16 number)
        {
            // The parts are added rather than bit-combined, so each code stays distinct only while
            // type, module and the 16-bit number occupy separate value ranges.
            return (UInt32)type + (UInt32)module + number;
        }

        private static UInt32 MakeInfo(LogModul module, UInt16 number) { return LogMessage.Make(LogType.Info, module, number); }
        private static UInt32 MakeWarning(LogModul module, UInt16 number) { return LogMessage.Make(LogType.Warning, module, number); }
        private static UInt32 MakeError(LogModul module, UInt16 number) { return LogMessage.Make(LogType.Error, module, number); }

        /// <summary>
        /// Numbers run 0x0001 to 0x0008 within this module; the severity comes from the helper
        /// chosen, not from the number.
        /// </summary>
        public readonly static UInt32 CommandLine              = MakeInfo(LogModul.syriRiaServer, 0x0001);
        public readonly static UInt32 ModeOfOperation          = MakeInfo(LogModul.syriRiaServer, 0x0002);
        public readonly static UInt32 VerboseLevel             = MakeInfo(LogModul.syriRiaServer, 0x0003);
        public readonly static UInt32 MessageLevel             = MakeInfo(LogModul.syriRiaServer, 0x0004);
        public readonly static UInt32 SlaveNotSupported        = MakeError(LogModul.syriRiaServer, 0x0005);
        public readonly static UInt32 StartPluginsException    = MakeError(LogModul.syriRiaServer, 0x0006);
        public readonly static UInt32 ServiceStateChanged      = MakeInfo(LogModul.syriRiaServer, 0x0007);
        public readonly static UInt32 PluginsStateChanged      = MakeInfo(LogModul.syriRiaServer, 0x0008);
    }
}
