using System;
using System.Runtime.InteropServices;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Default managed wrapper class for the JPEG2000 JPIP Async parser
	/// </summary>
	internal partial class JpipAsyncParser : IDisposable
	{
		/// <remarks/>
		private unsafe cAsyncParser* _parser;

		/// <remarks/>
		private GCHandle _DoneCallbackHandle;


		/// <summary>
		/// Stops and releases the native parser once.
		/// </summary>
		private unsafe void ReleaseParser()
		{
			if (_parser != null)
			{
				Stop();
				_parser = null;
			}
		}

		#region Dispose pattern

		/// <summary>
		/// Dispose of the current stream
		/// </summary>
		/// <param name="disposing">true when called from Dispose(), false if called from the destructor.</param>
		protected virtual void Dispose(bool disposing)
		{
			//Dispose unmanaged resources.
			ReleaseParser();
		}

		/// <summary>
		/// Stop downloading the current map
		/// </summary>
		public unsafe void Stop()
		{
			// The parser is stopped before the callback handle is released so the callback is not
			// freed while it may still be called.
			Module1.acd(_parser);
			Module1.acb(_parser);

			// The check lets Stop run more than once without freeing the handle twice.
			if (_DoneCallbackHandle.IsAllocated)
			{
				_DoneCallbackHandle.Free();
			}
		}

		/// <summary>
		/// Wait on the current computation.
		/// </summary>
		/// <param name="timeout">Timeout value.</param>
		/// <returns>true if computation is complete.</returns>
		public unsafe bool Wait(int timeout)
		{
			int result = 0;
			if (_parser != null)
				result = Module1.WorkerThreadWait((cWorkerThread*)_parser, (uint)timeout);

			// Only a result of 1 counts as complete; a null parser always returns false.
			return result == 1;
		}

		/// <summary>
		/// Return the map associated with this asymchronous parser
		/// </summary>
		/// <returns>The JpipMap this parser is loading into</returns>
		public unsafe JpipMap GetMap()
		{
			JpipMap map = null;

			// Each call builds a new managed copy, so the result is a snapshot of the map at that
			// moment; null means no map exists yet.
			cMap* pMap = Module1.AsyncParserMap(_parser);
			if (pMap != null)
			{
				map = new JpipMap();
				map.FromUnmanaged(pMap);
			}
			return map;
		}

		/// <summary>
		/// Dispose of the managed stream
		/// </summary>
		public void Dispose()
		{
			// Call combined dispose method.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose of the current stream
		/// </summary>
		~JpipAsyncParser()
		{
			Dispose(false);
		}
		#endregion
	}
}
