namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Summary description for IServiceControl.
    /// </summary>
    public interface IServiceControl
    {
        /// <summary>
        /// Returns whether the service started.
        /// </summary>
        bool Start();
        void Stop();
        /// <summary>
        /// Returns whether the service started again after stopping.
        /// </summary>
        bool Restart();
        IServiceStatus GetServiceStatus();
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IServiceStatus
    {
        ServiceStatusConst Status { get;}
        string StatusMessage { get;}
    }

    /// <summary>
    /// Summary description for ServiceStatusConst.
    /// </summary>
    public enum ServiceStatusConst
    {
        Running = 0x0001,
        Busy = 0x0010,
        Error = 0x0100,
        Success = 0x1000
    }

}
