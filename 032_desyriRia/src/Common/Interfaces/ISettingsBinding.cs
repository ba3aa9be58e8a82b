namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// 
    /// </summary>
    public interface ISettingsBinding
        : System.ICloneable
    {
        int ArbeitsstationId { get;}
        int BenutzerId { get; }
        int GeraetId { get; }
        string Name { get;}
    }

    /// <summary>
    /// 
    /// </summary>
    public interface ISettingsBindingSetter
    {
        int ArbeitsstationId { set; }
        int BenutzerId { set; }
        int GeraetId { set; }
        string Name { set; }
    }

    /// <summary>
    /// Creates bindings space to bindings
    /// </summary>
    public interface ISettingsBindingCreator
    {

        /// <summary>
        /// Creates a binding with the ArbeitsstationID set.
        /// </summary>
        /// <returns></returns>
        ISettingsBinding CreateSettingsBinding();

        /// <summary>
        /// Binds to the given device, with the current workstation.
        /// </summary>
        ISettingsBinding CreateSettingsBinding(int geraetId);

        /// <summary>
        /// Sets every part of the binding explicitly.
        /// </summary>
        ISettingsBinding CreateSettingsBinding(int arbeitsstationId, int benutzerId, int geraetId, string name);

    }

}
