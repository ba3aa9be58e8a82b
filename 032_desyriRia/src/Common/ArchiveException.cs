/*
 * Defines a serializable StorageException that carries a Cause code along with the message,
 * information text and inner exception it hands to StorageException. The constructors are
 * protected, so callers get instances from the static factories. Each factory pairs one Cause with
 * message text looked up by resource key through ResourceManager.GetResourceString, built from the
 * factory's arguments. Most factories come in two forms, and the short one forwards to the long
 * one with null information and inner exception. The cause survives serialization as an integer:
 * GetObjectData stores it under its own key and the serialization constructor reads it back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;

namespace de.syriRia.Common
{
	[Serializable]
	public class ArchiveException : StorageException, ISerializable
	{
		#region Reason

		/// <summary>
		/// Members carry explicit numbers because the cause is serialized as an Int32. Renumbering
		/// or reusing a value would make exceptions that were serialized earlier come back with a
		/// different Cause.
		/// </summary>
		public enum Cause
		{
			TestCaseException = 0,
			NoSourceOutVolume = 1,
			NoBackupVolume = 2,
			NoArchiveServer = 3,
			IllegalArchiveServer = 4, 
			VolumeNotOnDisk = 5,
			SourceOutVolumeMustBeLocal = 6, 
			CannotAccessVolume = 7,
			WrongContainer = 8,
			FileAlreadyExists = 9,
			FileNotFound = 10,
			SourceOutAborts = 11,
			NotAnArchiveContainer = 12, 
			ContainerIsNotSealed = 13, 
			UnexpectedVersion = 14,
			WrongDomainInContainer = 15,
			MasterServiceProviderIsNull = 16,
			MasterServiceIsReader = 17,
			SlaveServerIsReader = 18,
			SlaveServerUnexpectedTermination = 19,
			MasterServerUnexpectedTermination = 20,
			ArchiveSettingsHaveChanged = 21, 
			CorruptContainer = 22,
			CorruptDictionary = 23,
			CopyContainerFailed = 24,
			ContainerNotFoundinDB = 25,
			ContainerNotFoundAllVolumesReachable = 26, 
			ContainerNotFoundWithUnreachableVolumes = 27, 
			ContainerNotFoundVolumeNotReachable = 28, 
			DataInconsistencyWithDictionary = 29, 
			UnableToRepairContainerOnFS = 30,
			FailedToInitServer = 31,
			FailedToStartServer = 32,
			ServerIsLocked = 33,
			ValidateArchiveServerFailed = 34,
			ContainerVersionConfilct = 35,
			DictionaryVersionConfilct = 36,
		};
		
		/// <summary>
		/// Backing field that the serialization constructor and GetObjectData use directly,
		/// bypassing the Reason property.
		/// </summary>
		private Cause mReason;
		public Cause Reason
		{
			get { return mReason; }
			// The setter is protected, so outside code can only read the cause, while subclasses
			// may replace it after construction.
			protected set { mReason = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Common constructor for every factory. Message, information and inner exception go to
		/// StorageException, then the cause is stored through Reason. Information and inner
		/// exception may be null, as the short factory overloads pass.
		/// </summary>
		protected ArchiveException( ArchiveException.Cause reason, string message, string information, Exception innerException ) : base (
			message, information, innerException )
		{
			Reason = reason;
		}

		/// <summary>
		/// Deserialization constructor. StorageException restores its own state from info first,
		/// then the cause is read back as the integer that GetObjectData wrote.
		/// </summary>
		protected ArchiveException( SerializationInfo info, StreamingContext context)
			:base( info, context)
		{
			// The key must match the one used in GetObjectData. SerializationInfo.GetInt32 throws
			// SerializationException when the entry is absent. A stored number with no named
			// member still casts and yields an unnamed Cause value.
			mReason = (Cause)info.GetInt32( "ArchiveException.Reason" );
		}

		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Base state is written before the cause, so the serialized data holds both the
			// StorageException fields and the Reason entry.
			base.GetObjectData( info, context );
			info.AddValue( "ArchiveException.Reason", (int)mReason );
		}
		#endregion

		#region Factories

		/// <summary>
		/// Only the test case name feeds the resource text, and there is no overload taking
		/// information or an inner exception.
		/// </summary>
		public static ArchiveException TestCaseException( string testCase )
		{
			return new ArchiveException( 
				ArchiveException.Cause.TestCaseException, 
				ResourceManager.GetResourceString( "str2TestEx", testCase), 
				null,
				null);
		}
		public static ArchiveException NoSourceOutVolume()
		{
			return new ArchiveException( 
				ArchiveException.Cause.NoSourceOutVolume, 
				ResourceManager.GetResourceString("str3SourceOutVolumeValue"), 
				null,
				null);
		}
		public static ArchiveException NoBackupVolume()
		{
			return new ArchiveException( 
				ArchiveException.Cause.NoBackupVolume, 
				ResourceManager.GetResourceString("str4NoBackupVolumeValue"), 
				null,
				null);
		}
		/// <summary>
		/// Long form for callers that have diagnostic text or a caught exception. The parameterless
		/// overload below forwards null for both, and the other paired factories follow the same
		/// pattern.
		/// </summary>
		public static ArchiveException NoArchiveServer( string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.NoArchiveServer, 
				ResourceManager.GetResourceString("str5NoArchiveServerValue"), 
				information,
				innerException);
		}
		public static ArchiveException NoArchiveServer()
		{
			return NoArchiveServer( null, null );
		}
		/// <summary>
		/// The server name is the single lookup argument.
		/// </summary>
		public static ArchiveException IllegalArchiveServer( string server, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.IllegalArchiveServer, 
				ResourceManager.GetResourceString("str6slaveServer", server), 
				information,
				innerException);
		}
		public static ArchiveException IllegalArchiveServer( string server )
		{
			return IllegalArchiveServer( server , null, null );
		}
		/// <summary>
		/// Server and path are handed to the lookup in that order. CannotAccessVolume below uses
		/// the same pair in the same order.
		/// </summary>
		public static ArchiveException VolumeNotOnDisk( string server, string path, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.VolumeNotOnDisk, 
				ResourceManager.GetResourceString("str7VolumeNotOnDisk", server, path ), 
				information,
				innerException);
		}
		public static ArchiveException VolumeNotOnDisk( string server, string path )
		{
			return VolumeNotOnDisk( server, path , null, null );
		}
		public static ArchiveException CannotAccessVolume( string server, string path, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.CannotAccessVolume, 
				ResourceManager.GetResourceString("str8CannotAccessVolume", server, path ), 
				information,
				innerException);
		}
		public static ArchiveException CannotAccessVolume( string server, string path )
		{
			return CannotAccessVolume( server, path , null, null );
		}
		/// <summary>
		/// The found number comes before the expected one: containerNnumber 12 and expectedNumber
		/// 13 are handed over as 12, 13.
		/// </summary>
		public static ArchiveException WrongContainer( Int32 containerNnumber, Int32 expectedNumber, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.WrongContainer, 
				ResourceManager.GetResourceString( "str9WrongContainer", containerNnumber, expectedNumber ),
				information,
				innerException);
		}
		public static ArchiveException WrongContainer( Int32 containerNnumber, Int32 expectedNumber )
		{
			return WrongContainer( containerNnumber, expectedNumber, null, null );
		}
		/// <summary>
		/// The found domain Guid is passed first, then the expected one.
		/// </summary>
		public static ArchiveException WrongDomainInContainer( Guid domain, Guid expectedDomain, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.WrongDomainInContainer, 
				ResourceManager.GetResourceString( "str10WrongDomainInContainer", domain, expectedDomain ),
				information,
				innerException);
		}
		public static ArchiveException WrongDomainInContainer( Guid domain, Guid expectedDomain )
		{
			return WrongDomainInContainer( domain, expectedDomain, null, null );
		}
		public static ArchiveException FileAlreadyExists( string path, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.FileAlreadyExists, 
				ResourceManager.GetResourceString( "str11FileExists", path ),
				information,
				innerException);
		}
		public static ArchiveException FileAlreadyExists( string path )
		{
			return FileAlreadyExists( path, null, null );
		}
		public static ArchiveException FileNotFound( string path, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.FileNotFound,
				ResourceManager.GetResourceString( "str12FileNotFound", path ),
				information,
				innerException);
		}
		public static ArchiveException FileNotFound( string path )
		{
			return FileNotFound( path, null, null );
		}
		public static ArchiveException NotAnArchiveContainer( string path, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.NotAnArchiveContainer, 
				ResourceManager.GetResourceString( "str13NotArchive", path ),
				information,
				innerException);
		}
		public static ArchiveException NotAnArchiveContainer( string path )
		{
			return NotAnArchiveContainer( path, null, null );
		}
		/// <summary>
		/// Has only the path form, so information and inner exception are always null for this
		/// cause.
		/// </summary>
		public static ArchiveException ContainerIsNotSealed( string path )
		{
			return new ArchiveException( 
				ArchiveException.Cause.ContainerIsNotSealed, 
				ResourceManager.GetResourceString("str14ContNotSealed", path ),
				null,
				null);
		}
		/// <summary>
		/// No inner exception is accepted, so an error caught while copying cannot be chained
		/// through this factory.
		/// </summary>
		public static ArchiveException CopyContainerFailed( string file, string destination )
		{
			return new ArchiveException( 
				ArchiveException.Cause.CopyContainerFailed, 
				ResourceManager.GetResourceString( "str15CopyContFailed", file, destination ),
				null,
				null);
		}
		/// <summary>
		/// This form uses a resource text without a path, unlike the path overload above. A call
		/// with a string and an exception binds here, while a call with a single string binds to
		/// NotAnArchiveContainer(string path).
		/// </summary>
		public static ArchiveException NotAnArchiveContainer( string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.NotAnArchiveContainer, 
				ResourceManager.GetResourceString("str16NoArchive"), 
				information,
				innerException );
		}
		public static ArchiveException NotAnArchiveContainer()
		{
			return NotAnArchiveContainer( null, null );
		}
		/// <summary>
		/// The found version comes first, then the expected one, e.g. 3 and 4 for data at version 3
		/// where 4 is expected.
		/// </summary>
		public static ArchiveException UnexpectedVersion( Int32 version, Int32 expectedVersion, string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.UnexpectedVersion, 
				ResourceManager.GetResourceString( "str17UnexVers", version, expectedVersion ),
				information,
				innerException);
		}		
		public static ArchiveException UnexpectedVersion( Int32 version, Int32 expectedVersion )
		{
			return UnexpectedVersion( version, expectedVersion, null, null );
		}
		public static ArchiveException SourceOutAborts( string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.SourceOutAborts, 
				ResourceManager.GetResourceString("str18SourceOutEx"), 
				information,
				innerException);
		}
		public static ArchiveException SourceOutAborts()
		{
			return SourceOutAborts( null, null );
		}
		/// <summary>
		/// This factory and the ones after it down to CorruptContainer exist only in the long form.
		/// Callers without detail pass null for information and inner exception.
		/// </summary>
		public static ArchiveException MasterServiceProviderIsNull( string information, Exception innerException  )
		{
			return new ArchiveException( 
				ArchiveException.Cause.MasterServiceProviderIsNull, 
				ResourceManager.GetResourceString("str19MasterIsNull"), 
				information,
				innerException);
		}
		public static ArchiveException MasterServiceIsReader( string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.MasterServiceIsReader, 
				ResourceManager.GetResourceString("str20MasterIsReader"), 
				information,
				innerException);
		}
		public static ArchiveException SlaveServerIsReader( string information, Exception innerException )
		{
			return new ArchiveException( 
				ArchiveException.Cause.SlaveServerIsReader, 
				ResourceManager.GetResourceString("str21SlaveIsReader"), 
				information,
				innerException );
		}
		public static ArchiveException SlaveServerUnexpectedTermination ( string information, Exception innerException  )
		{
			return new ArchiveException( 
				ArchiveException.Cause.SlaveServerUnexpectedTermination, 
				ResourceManager.GetResourceString("str22SlaveTerm"), 
				information,
				innerException);
		}
		public static ArchiveException MasterServerUnexpectedTermination ( string information, Exception innerException  )
		{
			return new ArchiveException( 
				ArchiveException.Cause.MasterServerUnexpectedTermination, 
				ResourceManager.GetResourceString("str23MasterTerm"), 
				information,
				innerException);
		}
		public static ArchiveException ArchiveSettingsHaveChanged ( string information, Exception innerException  )
		{
			return new ArchiveException( 
				ArchiveException.Cause.ArchiveSettingsHaveChanged, 
				ResourceManager.GetResourceString("str24ArchiveSettCh"), 
				information,
				innerException);
		}
		public static ArchiveException CorruptDictionary(string information, Exception innerException)
		{
			return new ArchiveException( 
				ArchiveException.Cause.CorruptDictionary, 
				ResourceManager.GetResourceString("str25CorrDic"), 
				information, 
				innerException);
		}
		public static ArchiveException CorruptContainer(string information, Exception innerException)
		{
			return new ArchiveException( 
				ArchiveException.Cause.CorruptContainer, 
				ResourceManager.GetResourceString("str26CorrArch"), 
				information, 
				innerException);
		}																 
		/// <summary>
		/// Only the container number goes into the message. No volume list, information or inner
		/// exception is attached.
		/// </summary>
		public static ArchiveException ContainerNotFoundAllVolumesReachable(int containerNumber)
		{
			return new ArchiveException( 
				ArchiveException.Cause.ContainerNotFoundAllVolumesReachable, 
				ResourceManager.GetResourceString("str27NotAllContReach", containerNumber), 
				null, 
				null);
		}
        /// <summary>
        /// Keeps the inner exception but always passes null information. The path goes into the
        /// message.
        /// </summary>
        public static ArchiveException UnableToRepairContainerOnFS ( string path, Exception innerException  )
        {
            return new ArchiveException(
                ArchiveException.Cause.UnableToRepairContainerOnFS,
                ResourceManager.GetResourceString("str28UnabToRepCont", path),
                null,
                innerException);
        }
		/// <summary>
		/// Turns the volume names into one block of text that goes into the message with the
		/// container number. volumes must not be null, because the foreach would throw
		/// NullReferenceException.
		/// </summary>
		public static ArchiveException ContainerNotFoundWithUnreachableVolumes(int containerNumber, IEnumerable<String> volumes)
		{
			StringBuilder b = new StringBuilder();
			foreach (string item in volumes)
			{
				// Each name gets its own line, preceded by CRLF and prefixed with " - ". Two names
				// give two such lines, and an empty sequence adds nothing.
				b.AppendFormat("\r\n - {0}", item);
			}

			// The formatted text becomes the exception message, not the information, which stays
			// null.
			string information = ResourceManager.GetResourceString("str29ContNotFound", containerNumber, b.ToString()); 
			return new ArchiveException( 
				ArchiveException.Cause.ContainerNotFoundWithUnreachableVolumes, 
				information,
				null, 
				null);
		}
		/// <summary>
		/// Unlike the factory above, volumes may be null here, and the list part is then left out.
		/// </summary>
		public static ArchiveException ContainerNotFoundVolumeNotReachable(int containerNumber, string volumePath, IEnumerable<string> volumes)
		{
			string msg1 = "", msg2 = "";
			// The base text is built from the container number and volumePath.
			msg1 = ResourceManager.GetResourceString("str30ContNotFound", containerNumber, volumePath);

			if (volumes != null)
			{
				StringBuilder b = new StringBuilder();
				foreach (string item in volumes)
				{
					b.AppendFormat("\r\n - {0}", item);
				}
				// The extra text is looked up only when at least one name was appended, so an
				// empty sequence leaves msg2 empty.
				if (b.Length > 0)
				{
					msg2 = ResourceManager.GetResourceString("str31VolumesNonReach", b.ToString());
				}
			}
			// When no list was built, msg2 is still the empty string, so the message is just the
			// base text.
			if (msg2 != null)
			{
				msg1 += msg2;
			}
			return new ArchiveException( 
				ArchiveException.Cause.ContainerNotFoundVolumeNotReachable, 
				msg1,
				null, 
				null);
		}
		/// <summary>
		/// All five values go into one message in this order: container number, position as a long,
		/// the property name, the value found in the container and the value found in the
		/// dictionary.
		/// </summary>
		public static ArchiveException DataInconsistencyWithDictionary(int containerNumber, long position, string property, string containerValue, string dictionaryValue)
		{
			string information = ResourceManager.GetResourceString("str32ContInconsist", containerNumber, position, property, containerValue, dictionaryValue);

			return new ArchiveException( 
				ArchiveException.Cause.DataInconsistencyWithDictionary, 
				information,
				null, 
				null);
		}
        /// <summary>
        /// The container ID goes into the message and the inner exception is kept, while
        /// information is always null.
        /// </summary>
        public static ArchiveException ContainerNotFoundinDB(Int32 containerID, Exception innerException)
        {

            return new ArchiveException(
                ArchiveException.Cause.ContainerNotFoundinDB,
                ResourceManager.GetResourceString("str33ContNotInDB", containerID),
                null,
                innerException);
        }
		/// <summary>
		/// This factory and the next two take only an inner exception. Their resource texts get no
		/// arguments, and information is always null.
		/// </summary>
		public static ArchiveException FailedToInitServer(Exception innerException)
		{
			return new ArchiveException(
				ArchiveException.Cause.FailedToInitServer,
				ResourceManager.GetResourceString("str34InitServFail"),
				null,
				innerException);
		}
		public static ArchiveException ServerIsLocked(Exception innerException)
		{
			return new ArchiveException(
				ArchiveException.Cause.ServerIsLocked,
				ResourceManager.GetResourceString("str35ServLocked"),
				null,
				innerException);
		}
		public static ArchiveException FailedToStartServer(Exception innerException)
		{
			return new ArchiveException(
				ArchiveException.Cause.FailedToStartServer,
				ResourceManager.GetResourceString("str36ServStartFail"),
				null,
				innerException);
		}

		/// <summary>
		/// Each date is split into the current culture's short date and long time strings. The
		/// lookup therefore receives five arguments: path, expected date, expected time, found date
		/// and found time.
		/// </summary>
		public static ArchiveException ContainerVersionConfilct(string path, DateTime expectedDate, DateTime foundDate )
		{
			return new ArchiveException(
				ArchiveException.Cause.ContainerVersionConfilct,
				ResourceManager.GetResourceString("str37ContDateErr", path, expectedDate.ToShortDateString(), expectedDate.ToLongTimeString(), foundDate.ToShortDateString(), foundDate.ToLongTimeString()),
				null,
				null);
		}
		/// <summary>
		/// Same argument layout as ContainerVersionConfilct, with the dictionary resource text.
		/// </summary>
		public static ArchiveException DictionaryVersionConfilct(string path, DateTime expectedDate, DateTime foundDate)
		{
			return new ArchiveException(
				ArchiveException.Cause.DictionaryVersionConfilct,
				ResourceManager.GetResourceString("str38DicDateErr", path, expectedDate.ToShortDateString(), expectedDate.ToLongTimeString(), foundDate.ToShortDateString(), foundDate.ToLongTimeString()),
				null,
				null);
		}
		/// <summary>
		/// Takes no arguments, so the message is the plain resource text.
		/// </summary>
		public static ArchiveException ValidateArchiveServerFailed()
		{
			return new ArchiveException( 
				ArchiveException.Cause.ValidateArchiveServerFailed, 
				ResourceManager.GetResourceString("str39ServValErr" ), 
				null,
				null);
		}
		/// <summary>
		/// The lookup receives volume before server, the reverse of the parameter order, so the
		/// resource text's first argument is the volume.
		/// </summary>
		public static ArchiveException SourceOutVolumeMustBeLocal(string server, string volume) 
		{
			return new ArchiveException( 
				ArchiveException.Cause.SourceOutVolumeMustBeLocal, 
				ResourceManager.GetResourceString( "str40VolNotLocal", volume, server), 
				null, 
				null);
		}

		#endregion
	}
}
