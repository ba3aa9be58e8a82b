/*
 * Module and severity flags use separate bits, so they can be OR-combined.
 */
namespace de.syriRia
{
    using System;

    [Flags]
    public enum LogModul : uint
    {
        syriRiaServer = 1 << 16
    }

    [Flags]
    public enum LogType : uint
    {
        Info = 0,

        Warning = 1 << 30,

        /// <summary>
        /// 1u avoids the negative int that 1 &lt;&lt; 31 gives.
        /// </summary>
        Error = 1u << 31,
    }
}
