using System;

namespace de.syriRia.Signature
{
    /// <summary>
    /// Argumentklasse für den Event: SmartCardTerminal.CardStatusChanged
    /// </summary>
    public class SmartCardStatusChangedArgs : EventArgs
    {
        /// <summary>
        /// EHBA-Card Objekt mit dem das Event geworfen wird.
        /// </summary>
        public readonly ISmartCard SmartCard;
        /// <summary>
        /// Die Smart-Card ist durch den gerade ausgelösten Event-CardStatusChanged zum letzten mal aufgetaucht
        /// oder verschwunden.
        /// </summary>
        public readonly SmartCardTerminalStatus Status;

        /// <summary>
        /// Stores the card and the status as passed. No null check is made.
        /// </summary>
        public SmartCardStatusChangedArgs(ISmartCard card, SmartCardTerminalStatus status)
        {
            this.SmartCard = card;
            this.Status = status;
        }
    }
}
