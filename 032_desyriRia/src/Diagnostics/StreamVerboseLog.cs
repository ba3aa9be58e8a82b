using System;
using System.IO;

namespace de.syriRia.Diagnostics
{
	/// <summary>
	/// Log, das in einen TextWriter schreibt. Beim Setzen eines neuen Writers wird der bisherige
	/// geschlossen.
	/// </summary>
	public abstract class StreamVerboseLog : VerboseLog
	{
		private TextWriter mWriter;

		protected TextWriter Writer
		{
			get { return mWriter; }
			set
			{
				if (mWriter != null && !ReferenceEquals(mWriter, value))
					mWriter.Close();
				mWriter = value;
			}
		}

		public override void WriteLine(string msg)
		{
			if (mWriter != null)
				mWriter.WriteLine(msg);
		}

		public override void Flush()
		{
			if (mWriter != null)
				mWriter.Flush();
		}

		public override void Dispose()
		{
			Writer = null;
			base.Dispose();
		}
	}
}
