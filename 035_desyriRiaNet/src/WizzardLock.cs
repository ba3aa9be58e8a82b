namespace de.syriRia.Net
{
    /// <summary>
    /// alle benötigten Lock_IDs für die im Wizzard benötigten Lock-Entities
    /// </summary>
    public enum WizzardLock
    {
        /// <summary>
        /// This member has the implicit value 0. Appending new members keeps existing ids, while
        /// inserting before it would shift them.
        /// </summary>
        merge_motemdb
    }
}
