namespace de.syriRia.Net
{
    /// <summary>
    /// States of the DICOM upper layer state machine (Sta1 to Sta13). Undefined = 0 keeps Sta1 at
    /// 1.
    /// </summary>
    public enum MachineStateConstants
    {
        Undefined,
        Sta1, // sta idle
        Sta2, // sta1 0 tcp_open
        Sta3, // sta1 0 a-associate-ac
        Sta4, // sta13 0 tcp_closed
        Sta5, // sta4 a-associate-rq
        Sta6, // sta2 a-associate-acsent
        Sta7, // sta3 a-associate-rq recv
        Sta8, // sta5 a-associate ac or AAbortRQ or a-associate-rj recv
        Sta9, // sta6
        Sta10, // sta7
        Sta11, // sta2 a-associate-rj sent
        Sta12, // sta10 tcp indication
        Sta13, // sta12 AAbortRQ send or AAbortRQ recv
    }
}
