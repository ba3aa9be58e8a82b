namespace de.syriRia.Common.Interfaces
{
    using System;

    /// <summary>
    /// A PluginCommandRequest encapsulates a in prozess listen command implementation and is 
    /// disposed in domainstyle after usage.
    /// </summary>
    public interface IPluginCommandRequest : ICommandRequest
    {
        /// <summary>
        /// Identifies which plugin carries out the request.
        /// </summary>
        Guid PluginKey { get; }
    }
}
