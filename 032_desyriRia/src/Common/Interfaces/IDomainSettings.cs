using System.Security.Cryptography;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Einheitliches Interface für Getter/Setter zu den primkären Container-Werten.
	/// Entspricht DomainSettings
	/// </summary>
	public interface IDomainSettings : System.Runtime.Serialization.ISerializable
	{

		#region Properties
		
		/// <summary>
		/// Key and display name of the container domain.
		/// </summary>
		string Key { get; }

		string DisplayName { get; }

		/// <summary>
		/// RSA provider that belongs to the domain.
		/// </summary>
		RSACryptoServiceProvider RSA { get; }

		#endregion

		/// <summary>
		/// Erzeugt einen standardisierten Ordnernamen für Container
		/// </summary>
		string GetFolderName();

		/// <summary>
		/// Default path and size for new containers.
		/// </summary>
		string DefaultContainerPath { get; }
		int DefaultContainerSize { get; }
	}
}
