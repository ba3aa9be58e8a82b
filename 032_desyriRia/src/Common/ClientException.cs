/*
 * Defines a serializable MdException with three protected constructors. They take ready text with
 * information and an inner exception, or a message key with parameters, or restore a serialized
 * instance. Callers create it through FunctionRequiresOpenPatient, whose short overload passes
 * null information and inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Common
{
	[Serializable]
	public class ClientException :MdException, ISerializable
	{
		#region Constructors
		protected ClientException( string message, string information, Exception innerException  ) : base (
			message, information, innerException )
		{
		}

		protected ClientException( string messageKey, Exception innerException, params object[] parameters) : base(messageKey, innerException, parameters)
		{
		}

		protected ClientException( SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region Factories

		public static ClientException FunctionRequiresOpenPatient( string information, Exception innerException )
		{
			return new ClientException(
				ResourceManager.GetResourceString("strClientExceptionFunctionRequiresOpenPatient"),
				information,
				innerException);
		}
		public static ClientException FunctionRequiresOpenPatient()
		{
			return FunctionRequiresOpenPatient( null, null );
		}

		#endregion
	}
}
