/*
 * Defines a serializable MdException whose instances come from static factories, as the
 * constructors are protected. Each factory looks up text by resource key through
 * ResourceManager.GetResourceString, passing its arguments in the order the text expects. Most
 * factories have a short overload that forwards null information and inner exception. Some
 * factories prepare arguments first: module numbers become display names through
 * KnownModules.GetDisplayName, dates become short date strings, and arrays of devices or license
 * roots are joined into one string before the lookup.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace de.syriRia.Common
{
	[Serializable]
	public class LicenseException :MdException, ISerializable
	{
		#region Constructors
        /// <summary>
        /// Takes finished message text. Every factory here except the device-list form of
        /// CannotRegisterMoreDevices uses this constructor.
        /// </summary>
        protected LicenseException(string message, string information, Exception innerException)
            : base(message, information, innerException)
		{
		}

        /// <summary>
        /// Passes a message key and its parameters unchanged to MdException.
        /// </summary>
        protected LicenseException(string messageKey, Exception innerException, params object[] parameters)
            : base(messageKey, innerException, parameters)
		{
		}

        /// <summary>
        /// Deserialization constructor. LicenseException adds no fields of its own, so MdException
        /// restores all state.
        /// </summary>
        protected LicenseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
		#endregion

		#region Factories
		/// <summary>
		/// The lookup gets module before client, the reverse of the parameter order.
		/// </summary>
		public static LicenseException CannotUnregisterUsedClient( string client, string module, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str41LicArbeitStErr", module, client), 
				  information,
				  innerException);
		}
		public static LicenseException CannotUnregisterUsedClient( string client, string module )
		{
			return CannotUnregisterUsedClient( client, module, null, null );
		}

		/// <summary>
		/// The limit leads the lookup arguments, followed by module and client; for example max 5
		/// is passed first.
		/// </summary>
		public static LicenseException CannotRegisterMoreClients( string client, string module, int max, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str42MaxLicErr", max, module, client), 
				information,
				innerException);
		}
		/// <summary>
		/// Short overloads like this one forward to the long form with null information and inner
		/// exception.
		/// </summary>
		public static LicenseException CannotRegisterMoreClients( string client, string module, int max  )
		{
			return CannotRegisterMoreClients( client, module, max, null, null );
		}

		/// <summary>
		/// Only the limit and module reach the message, with no client or device name.
		/// </summary>
		public static LicenseException CannotRegisterMoreDevices( string module, int max, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str43MaxLicGer", max, module ),
				information,
				innerException );
		}
		public static LicenseException CannotRegisterMoreDevices( string devicetype, string module, int max  )
		{
			return CannotRegisterMoreDevices( module, max, null, null );
		}

		/// <summary>
		/// Lists the devices inside the message. The array must not be null, because the foreach
		/// would throw NullReferenceException.
		/// </summary>
		public static LicenseException CannotRegisterMoreDevices(string[] deviceDisplayNames, string module, int max)
		{
			string s = "";
			foreach (string element in deviceDisplayNames)
			{
				// Each name becomes its own line with a leading dash, so names A and B give -A,
				// newline, -B, newline. An empty array leaves s empty.
				s = s + "-" +element + "\n";
			}

			// With two arguments, this call binds to the message-key constructor with a null inner
			// exception and no parameters. The other factories use the message, information and
			// inner exception constructor instead.
			return new LicenseException(
				ResourceManager.GetResourceString( "str44MaxLicNGer", max, module , s),
				null
				);
		}

		/// <summary>
		/// The numeric module is mapped to a display name through KnownModules.GetDisplayName. The
		/// display name goes first and the client second.
		/// </summary>
		public static LicenseException RegisterClientFailed( string client, short module, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str45ModBindFail", KnownModules.GetDisplayName( module ), client ),				
				information,
				innerException );
		}
		public static LicenseException RegisterClientFailed( string client, short module )
		{
			return RegisterClientFailed( client, module, null, null );
		}

		/// <summary>
		/// Same argument handling as RegisterClientFailed, with its own resource text.
		/// </summary>
		public static LicenseException UnregisterClientFailed( string client, short module, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str46FreeModFail", KnownModules.GetDisplayName( module ), client ),
				information,
				innerException );
		}
		public static LicenseException UnregisterClientFailed( string client, short module )
		{
			return UnregisterClientFailed( client, module, null, null );
		}

		/// <summary>
		/// This factory, like the others that take no values beyond information and inner
		/// exception, uses plain resource text without arguments.
		/// </summary>
		public static LicenseException NoLicensesFound( string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str47NoLic" ), 
				information,
				innerException );
		}
		public static LicenseException NoLicensesFound()
		{
			return NoLicensesFound( null, null );
		}

		/// <summary>
		/// name is the single lookup argument. UnableToActivatePacsLicense below is built the same
		/// way with its own text.
		/// </summary>
		public static LicenseException UnableToActivateNoConnectionLicense( string name, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str48BasisLic", name ),
				information,
				innerException );
		}
		public static LicenseException UnableToActivateNoConnectionLicense( string name )
		{
			return UnableToActivateNoConnectionLicense( name, null, null );
		}

		public static LicenseException UnableToActivatePacsLicense( string name, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str49BasisAct", name ),
				information,
				innerException );
		}
		public static LicenseException UnableToActivatePacsLicense( string name )
		{
			return UnableToActivatePacsLicense( name, null, null );
		}

		public static LicenseException UnableToConnectNoConnectionLicenseLeft( string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str50NoMoreWorkSt" ), 
				information,
				innerException );
		}
		public static LicenseException UnableToConnectNoConnectionLicenseLeft()
		{
			return UnableToConnectNoConnectionLicenseLeft( null, null );
		}

		/// <summary>
		/// reason is formatted into the message, while information and inner exception are kept
		/// apart from it.
		/// </summary>
		public static LicenseException UnableToOpenDicomSerie( string reason, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str51UnableOpenSer", reason ),
				information,
				innerException );
		}
		public static LicenseException UnableToOpenDicomSerie( string reason)
		{
			return UnableToOpenDicomSerie( reason, null, null );
		}

		public static LicenseException UnableToConnectNoConnectionLicense( string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str52NoConLic" ), 
				information,
				innerException );
		}
		public static LicenseException UnableToConnectNoConnectionLicense()
		{
			return UnableToConnectNoConnectionLicense( null, null );
		}

		/// <summary>
		/// Only the date part of lastValidday reaches the message, as a current-culture short date
		/// after the module name.
		/// </summary>
		public static LicenseException LicenseNotValid( string module, DateTime lastValidday, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str53LicNotVal", module, lastValidday.ToShortDateString() ),
				information,
				innerException );
		}
		public static LicenseException LicenseNotValid( string module, DateTime lastValidday )
		{
			return LicenseNotValid( module, lastValidday, null, null );
		}

		/// <summary>
		/// The license and then the base license are handed to the lookup, matching the parameter
		/// order.
		/// </summary>
		public static LicenseException DependsOnInvalidLicense( string license, string baseLicense, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str54DepInvLic", license, baseLicense ),
				information,
				innerException );
		}
		public static LicenseException DependsOnInvalidLicense( string license, string baseLicense )
		{
			return DependsOnInvalidLicense( license, baseLicense, null, null );
		}

		/// <summary>
		/// Lists the license roots by Name inside the message. roots must not be null, because the
		/// foreach would throw NullReferenceException.
		/// </summary>
		public static LicenseException DependsOnLicenses( string license, MdLicenseRoot[] roots, string information, Exception innerException )
		{
			StringBuilder b = new StringBuilder();
			// The delimiter is empty before the first root and ", " afterwards, so roots named A
			// and B give 'A', 'B'. An empty array gives an empty string.
			string delimeter = "";
			foreach( MdLicenseRoot root in roots )
			{
				b.Append( delimeter ).Append( "'" ).Append( root.Name ).Append( "'" );
				delimeter = ", ";
			}

			return new LicenseException(
				ResourceManager.GetResourceString( "str55DepLicErr", license, b.ToString() ), 
				information,
				innerException );
		}
		public static LicenseException DependsOnLicenses( string license, MdLicenseRoot[] roots )
		{
			return DependsOnLicenses( license, roots, null, null );
		} 

		public static LicenseException KeyActivationFailed( string key, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str56ActiveLicErr", key ),
				information,
				innerException );
		} 
		public static LicenseException KeyActivationFailed( string key )
		{
			return KeyActivationFailed( key, null, null );
		} 

		/// <summary>
		/// This factory, DeactivationFailed and LicenseStillBound each pass the module name as the
		/// only lookup argument.
		/// </summary>
		public static LicenseException ActivationFailed( string module, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str57ActiveFail", module ),
				information,
				innerException );
		} 
		public static LicenseException ActivationFailed( string module )
		{
			return ActivationFailed( module, null, null );
		} 

		public static LicenseException DeactivationFailed( string module, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str58LicRemFail", module ),
				information,
				innerException );
		} 
		public static LicenseException DeactivationFailed( string module )
		{
			return DeactivationFailed( module, null, null );
		} 

		public static LicenseException CannotDeactivateConnectionLicense( string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str59RemBasLicErr" ), 
				information,
				innerException );
		} 
		public static LicenseException CannotDeactivateConnectionLicense()
		{
			return CannotDeactivateConnectionLicense( null, null );
		} 

		public static LicenseException LicenseStillBound( string module, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str60BoundLicErr", module ),
				information,
				innerException );
		} 
		public static LicenseException LicenseStillBound( string module )
		{
			return LicenseStillBound( module, null, null );
		} 

		/// <summary>
		/// The activation date is reduced to a current-culture short date and passed after the key.
		/// </summary>
		public static LicenseException KeyAllreadyActivated( string key, DateTime date, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str61ActKeyErr", key, date.ToShortDateString() ),
				information,
				innerException );
		} 
		public static LicenseException KeyAllreadyActivated( string key, DateTime date )
		{
			return KeyAllreadyActivated( key, date, null, null );
		} 

		/// <summary>
		/// Built like KeyAllreadyActivated, but with the module name in place of the key.
		/// </summary>
		public static LicenseException DemoAllreadyActivated( string module,DateTime date, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str62DemoLicErr", module, date.ToShortDateString() ),
				information,
				innerException );
		} 
		public static LicenseException DemoAllreadyActivated( string module, DateTime date )
		{
			return DemoAllreadyActivated( module, date, null, null );
		} 

		/// <summary>
		/// This factory and the key factories after it differ only in resource text. Each one
		/// passes the key string as the single lookup argument.
		/// </summary>
		public static LicenseException InvaldLicenseKey( string key, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str63InvActKey", key ),
				information,
				innerException );
		} 
		public static LicenseException InvaldLicenseKey( string key )
		{
			return InvaldLicenseKey( key, null, null );
		} 

		public static LicenseException VersionConflictToOld( string key, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str64OldActKey", key ),
				information,
				innerException );
		} 
		public static LicenseException VersionConflictToOld( string key )
		{
			return VersionConflictToOld( key, null, null );
		} 

		public static LicenseException VersionConflictToNew( string key, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str65IncompActKey", key ),
				information,
				innerException );
		} 
		public static LicenseException VersionConflictToNew( string key )
		{
			return VersionConflictToNew( key, null, null );
		} 

		public static LicenseException InvaldIdentKey( string key, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str66InvLic", key ), 
				information,
				innerException );
		} 
		public static LicenseException InvaldIdentKey( string key )
		{
			return InvaldIdentKey( key, null, null );
		} 

		public static LicenseException InvaldLicenseKeyForThisMachine( string key, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str67InvActKeyWorkst", key),
				information,
				innerException );
		} 
		public static LicenseException InvaldLicenseKeyForThisMachine( string key )
		{
			return InvaldLicenseKeyForThisMachine( key, null, null );
		} 

		/// <summary>
		/// The satellite comes before its module in the lookup arguments, matching the parameter
		/// order.
		/// </summary>
		public static LicenseException NoSatelliteStation( string satellite, string satelliteModule, string information, Exception innerException )
		{
			return new LicenseException(
				ResourceManager.GetResourceString( "str68SatLicErr", satellite, satelliteModule ),
				information,
				innerException );
		} 
		public static LicenseException NoSatelliteStation( string satellite, string satelliteModule )
		{
			return NoSatelliteStation( satellite, satelliteModule, null, null );
		} 
		#endregion
	}
}
