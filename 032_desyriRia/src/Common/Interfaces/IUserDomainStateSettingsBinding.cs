
namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Provides the <see cref="de.syriRia.Common.Database.IUserDomainState"/> of a settings binding.
    /// </summary>
    public interface IUserDomainStateSettingsBinding
    {
        de.syriRia.Common.Database.IUserDomainState UserDomainState { get;}
    }
}
