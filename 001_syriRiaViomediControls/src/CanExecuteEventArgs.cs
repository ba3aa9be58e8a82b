using System;

namespace syriRia.ViomediControls
{
    /// <summary>
    /// relevant for called App from Control
    ///  
    /// </summary>
    public class CanExecuteEventArgs : EventArgs
    {
        /// <summary>
        /// call from App if can execute
        ///  
        /// </summary>
        public bool CanExecute { get; set; }
    }

}
