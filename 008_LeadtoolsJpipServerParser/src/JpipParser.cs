using System;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Default managed wrapper class for the JPEG2000 JPIP parser
	/// </summary>
	internal class JpipParser : IDisposable
	{
		/// <remarks/>
		private unsafe cParser* _parser;

		/// <remarks/>
		private unsafe cMap* _map;


		#region Dispose pattern

		/// <summary>
		/// Dispose of the current stream
		/// </summary>
		/// <param name="disposing">true when called from Dispose(), false if called from the destructor.</param>
		protected virtual void Dispose(bool disposing)
		{
			//Dispose unmanaged resources.
			unsafe
			{
				// Each pointer is cleared after release so a second Dispose call does not free it
				// again.
				if (_parser != null)
				{
					Module1.DeleteParser(_parser, 1u);
					_parser = null;
				}
				if (_map != null)
				{
					Module1.DeleteMap(_map, 1u);
					_map = null;
				}
			}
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
		~JpipParser()
		{
			Dispose(false);
		}
		#endregion
	}
}
