using System;
using System.Runtime.Serialization;

using de.syriRia.Net;

namespace de.syriRia.Common.ExceptionHandling
{
	/// <summary>
	/// Fehlerergebnis einer Anforderung (CommandRequest.CreateFailure). Der Empfänger wirft die
	/// enthaltene Ausnahme erneut, außer DontRethrowException ist gesetzt.
	/// </summary>
	[Serializable]
	public class FailureCommandResult : CommandResult
	{
		private bool mDontRethrowException;

		public FailureCommandResult(CommandRequest request) : base(request)
		{
		}

		protected FailureCommandResult(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public bool DontRethrowException
		{
			get { return mDontRethrowException; }
			set { mDontRethrowException = value; }
		}
	}
}
