/*
 * Builds volume-access exceptions that extend StorageException, each carrying a localized message,
 * optional extra information and an optional inner exception. The constructors are protected, so
 * callers get instances only through the static factory methods, which return the exception rather
 * than throw it. Most factories format the message here through ResourceManager.GetResourceString
 * with a resource key and the volume name or sizes. The shorter overloads forward null for
 * information and innerException to their full counterparts. The SerializationInfo constructor
 * hands deserialization to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Common
{
	/// <summary>
	/// InfoWindow Ultimate Memberstate Framework StorageException.
	/// These Exception occur only while Volume Acess.
	/// </summary>
	[Serializable]
	public class VolumeException : StorageException, ISerializable
	{
		#region Constructors
		//----------------------------------------------------------------------------------
		protected VolumeException(string message, string information, Exception innerException) 
			: base(message, information, innerException) 
		{}
		//----------------------------------------------------------------------------------
		protected VolumeException(string messageKey, Exception innerException, params object[] parameters)
            : base(messageKey, innerException, parameters) 
		{}
		//----------------------------------------------------------------------------------
		protected VolumeException( SerializationInfo info, StreamingContext context )
            : base(info, context) 
		{}
		//----------------------------------------------------------------------------------
		#endregion Constructors
		#region StaticMethods
		//----------------------------------------------------------------------------------
		static public VolumeException OutOfSpace(string volume, int mbRequested, int mbAvailable, string information, Exception innerException)
		{
			// The formatting arguments go in the order volume, mbAvailable, mbRequested, so the
			// resource text's placeholders must follow that order. For example, requesting 500 MB
			// on a volume with 120 MB free passes (volume, 120, 500).
			return new VolumeException(ResourceManager.GetResourceString("strVolumeOutOfSpace",volume,mbAvailable,mbRequested), information, innerException);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException OutOfSpace(string volume, int mbRequested, int mbAvailable)
		{
			// Forwards null for both information and innerException.
			return OutOfSpace(volume, mbRequested, mbAvailable, null, null);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException OutOfFreeSpace(string volume, int mbExpected, int mbAvailable, string information, Exception innerException)
		{
			// Uses the key-based constructor: the resource key and the values volume, mbExpected
			// and mbAvailable go to the base class, which turns them into the message.
			return new VolumeException( "strVolumeOutOfFreeSpace", innerException, volume, mbExpected, mbAvailable);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException OutOfFreeSpace(string volume, int mbExpected, int mbAvailable)
		{
			// Forwards null for information and innerException to the full overload.
			return OutOfFreeSpace(volume, mbExpected, mbAvailable, null, null);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException Readonly(string volume, string information, Exception innerException)
		{
			// Only the volume name is formatted into the readonly message.
			return new VolumeException(ResourceManager.GetResourceString("strVolumeReadonly",volume), information, innerException);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException Readonly(string volume)
		{
			// Forwards null for information and innerException.
			return Readonly(volume, null, null);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException SystemReadonly(string information, Exception innerException)
		{
			// The resource key takes no parameters, since no volume is named here.
			return new VolumeException(ResourceManager.GetResourceString("strVolumeSystemReadonly"), information, innerException);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException SystemReadonly()
		{
			// Forwards null for information and innerException.
			return SystemReadonly(null, null);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException NotOnDisk(string volume, string information, Exception innerException)
		{
			// Formats the volume name into the not-on-disk message.
			return new VolumeException(ResourceManager.GetResourceString("strVolumeNotOnDisk",volume), information, innerException);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException NotOnDisk(string volume)
		{
			// Forwards null for information and innerException.
			return NotOnDisk(volume, null, null);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException AcessFailed(string volume, string information, Exception innerException)
		{
			// Formats the volume name into the access-failed message.
			return new VolumeException(ResourceManager.GetResourceString("strVolumeAccessFailed",volume), information, innerException);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException AcessFailed(string volume)
		{
			// Forwards null for information and innerException.
			return AcessFailed(volume , null, null);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException NonFound(string information, Exception innerException)
		{
			// The resource key takes no parameters.
			return new VolumeException(ResourceManager.GetResourceString("strVolumeNonFound"), information, innerException);
		}
		//----------------------------------------------------------------------------------
		static public VolumeException NonFound()
		{
			// Forwards null for information and innerException.
			return NonFound(null, null);
		}
		#endregion StaticMethods
	}
}
