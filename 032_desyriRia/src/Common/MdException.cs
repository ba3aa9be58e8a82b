using System;
using System.Runtime.Serialization;
using System.Text;

namespace de.syriRia.Common
{
	/// <summary>
	/// Base of the product's exceptions. The message is either given as text or taken from the
	/// string resources by key and formatted with the parameters; the information is extra text
	/// that is only logged on the service side.
	/// </summary>
	[Serializable]
	public class MdException : Exception, ISerializable
	{
		private string mMessage;
		private string mInformation;

		public MdException(string message, string information, Exception innerException)
			: base(message, innerException)
		{
			mMessage = message;
			mInformation = information;
		}

		public MdException(string messageKey, Exception innerException, params object[] parameters)
			: this(ResourceManager.GetResourceString(messageKey, parameters), null, innerException)
		{
		}

		protected MdException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			mMessage = info.GetString("MdMessage");
			mInformation = info.GetString("MdInformation");
		}

		/// <summary>
		/// Die Meldung, die den Fehler beschreibt.
		/// </summary>
		public override string Message
		{
			get { return mMessage ?? base.Message; }
		}

		/// <summary>
		/// Informationen die zusätzlich service-seitig protokolliert werden sollen.
		/// </summary>
		public string Information
		{
			get { return mInformation; }
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("MdMessage", mMessage);
			info.AddValue("MdInformation", mInformation);
		}

		/// <summary>
		/// Gibt die Meldungen der Exception und aller inneren Exceptions zeilenweise zurück.
		/// </summary>
		public static string FullMessage(Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			for (Exception e = ex; e != null; e = e.InnerException)
			{
				if (sb.Length > 0)
					sb.Append(Environment.NewLine);
				sb.Append(e.Message);
			}
			return sb.ToString();
		}
	}
}
