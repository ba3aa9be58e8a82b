namespace de.syriRia.Net
{
    /// <summary>
    /// Summary für AccessConstants.
    /// </summary>
    public enum AccessConstants
    {
        Undefined,
        Granted,
        UnknownUser,
        Denied,
        UserBlocked,
        UserClosed,		
    }
}
