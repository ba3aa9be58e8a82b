using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Lesepuffer zwischen dem Empfangsthread der Verbindung (AppendAndWait) und dem Thread, der die
	/// PDUs liest (BeginReceiving). Read blockiert, bis die angeforderten Bytes da sind; nach Dispose
	/// liefert es den Rest und dann 0.
	/// </summary>
	public class BufferedReadStream : Stream
	{
		private readonly ServiceProvider mProvider;
		private readonly Queue<byte[]> mChunks = new Queue<byte[]>();
		private readonly object mSync = new object();
		private byte[] mCurrent;
		private int mCurrentOffset;
		private int mAvailable;
		private bool mDisposed;
		private Mutex mReadLock = new Mutex();

		public BufferedReadStream(ServiceProvider provider)
		{
			mProvider = provider;
		}

		/// <summary>
		/// Sperre für das Lesen einer PDU
		/// </summary>
		public Mutex ReadLock
		{
			get { return mReadLock; }
		}

		/// <summary>
		/// Übernimmt cnt Bytes aus buffer (buffer wird dafür ersetzt) und wartet, bis der Leser alles
		/// gelesen hat.
		/// </summary>
		public void AppendAndWait(ref byte[] buffer, int cnt)
		{
			byte[] chunk;
			if (cnt == buffer.Length)
			{
				chunk = buffer;
				buffer = new byte[buffer.Length];
			}
			else
			{
				chunk = new byte[cnt];
				System.Buffer.BlockCopy(buffer, 0, chunk, 0, cnt);
			}

			lock (mSync)
			{
				if (mDisposed)
				{
					return;
				}
				mChunks.Enqueue(chunk);
				mAvailable += cnt;
				Monitor.PulseAll(mSync);

				while (mAvailable > 0 && !mDisposed)
				{
					Monitor.Wait(mSync);
				}
			}
		}

		/// <summary>
		/// Startet den Lesethread: received wird aufgerufen, bis es false liefert; eine Ausnahme geht an aborted.
		/// </summary>
		public void BeginReceiving(Func<bool> received, Action<Exception> aborted)
		{
			Thread thread = new Thread(delegate()
			{
				try
				{
					while (received())
					{
					}
				}
				catch (Exception ex)
				{
					aborted(ex);
				}
			});
			thread.IsBackground = true;
			thread.Name = "BufferedReadStream " + mProvider.RemoteEndPoint;
			thread.Start();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int read = 0;
			lock (mSync)
			{
				while (read < count)
				{
					if (mCurrent == null || mCurrentOffset == mCurrent.Length)
					{
						while (mChunks.Count == 0 && !mDisposed)
						{
							// all bytes read: let AppendAndWait go on before waiting for more
							Monitor.PulseAll(mSync);
							Monitor.Wait(mSync);
						}
						if (mChunks.Count == 0)
						{
							break;
						}
						mCurrent = mChunks.Dequeue();
						mCurrentOffset = 0;
					}

					int n = System.Math.Min(count - read, mCurrent.Length - mCurrentOffset);
					System.Buffer.BlockCopy(mCurrent, mCurrentOffset, buffer, offset + read, n);
					mCurrentOffset += n;
					read += n;
					mAvailable -= n;
				}
				Monitor.PulseAll(mSync);
			}
			return read;
		}

		protected override void Dispose(bool disposing)
		{
			lock (mSync)
			{
				mDisposed = true;
				Monitor.PulseAll(mSync);
			}
			base.Dispose(disposing);
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
	}
}
