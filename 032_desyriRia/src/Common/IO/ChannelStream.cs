using System;
using System.IO;
using System.Threading;

namespace de.syriRia.Common.IO {

	/// <summary>
	/// Provides a thread safe communication medium for transfering byte streams. Bytes sent into the
	/// streem will be read out in the sequence they were written. You can setup the channel buffer
	/// capacity when contructing the streem. After everything is written you should call Dispose of
	/// the streem to signal "end of transfer".
	/// </summary>
	public class ChannelStream : System.IO.Stream {

		private byte[] mChannel;
		private Int32 mCapacity;
		private Int32 mContent;
		private Int32 mInPosition;
		private Int32 mOutPosition;
		private Int32 mInAmount;
		private Int32 mOutAmount;
		private Int32 mLimit;
		private ChannelMode mEager;
		private ManualResetEvent mLettingOut;
		private ManualResetEvent mLettingIn;
		private ManualResetEvent mClosed;

		#region Instance management

		/// <summary>
		/// Creates a new channel stream instance
		/// </summary>
		public ChannelStream(Int32 limit, Int32 channelSize, ChannelMode eager) {
			mCapacity = channelSize;
			mChannel = new byte[channelSize];
			mContent = 0;
			// OutPosition marks the last byte read, so -1 makes the first read start at index 0.
			mOutPosition = -1;
			mInPosition = 0;
			mLettingOut = new ManualResetEvent(false);
			// The writer may start at once while the reader waits until something has been put in.
			mLettingIn = new ManualResetEvent(true);
			mClosed = new ManualResetEvent(false);

			mInAmount = 0;
			mOutAmount = 0;
			mLimit = limit;
			mEager = eager;
		}

		public ChannelStream(Int32 channelSize)
			: this(0, channelSize, ChannelMode.Undefined) { }

		public ChannelStream(Int32 channelSize, ChannelMode eager)
			: this(0, channelSize, eager) { }

		/// <summary>
		/// Default buffer is 4 * 0x200 = 2048 bytes with no transfer limit.
		/// </summary>
		public ChannelStream()
			: this(0, 4 * 0x200, ChannelMode.Undefined ) { }

		#endregion

		#region Chaneel thread check

		private int mInThreadId = -1;
		private int mOutThreadId = -1;

		#endregion

		#region Properties

		/// <summary>
		/// The busing buffer capacity
		/// </summary>
		public Int32 Capacity {
			get { return mCapacity; }
			private set { mCapacity = value; }
		}

		/// <summary>
		/// The actual transfered content
		/// </summary>
		private Int32 Content {
			get { return mContent; }
			set { mContent = value; }
		}

		/// <summary>
		/// The amount of bytes received
		/// </summary>
		public Int32 InAmount {
			get { return mInAmount; }
			private set { mInAmount = value; }
		}

		/// <summary>
		/// The amount of bytes send
		/// </summary>
		public Int32 OutAmount {
			get { return mOutAmount; }
			private set { mOutAmount = value; }
		}

		/// <summary>
		/// The last byte recieved
		/// </summary>
		private Int32 InPosition {
			get { return mInPosition; }
			set { mInPosition = value; }
		}

		/// <summary>
		/// The last byte send
		/// </summary>
		public Int32 OutPosition {
			get { return mOutPosition; }
			private set { mOutPosition = value; }
		}

		/// <summary>
		/// The maximal bytes to transfer, 0 means unlimited
		/// </summary>
		public Int32 Limit {
			get { return mLimit; }
			private set { mLimit = value; }
		}

		/// <summary>
		/// The operation mode of the channel
		/// </summary>
		public ChannelMode Eager {
			get { return mEager; }
			private set { mEager = value; }
		}

		#endregion

		#region Stream implmentation

		public override bool CanRead {
			get {
				return true;
			}
		}

		public override bool CanSeek {
			get {
				return false;
			}
		}

		public override bool CanWrite {
			get {
				return true;
			}
		}

		public override bool CanTimeout {
			get {
				return false;
			}
		}

		public override void Flush() {
			throw new Exception("The method or operation is not implemented.");
		}

		public override long Length {
			get {
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public override long Position {
			get {
				throw new Exception("The method or operation is not implemented.");
			}
			set {
				throw new Exception("The method or operation is not implemented.");
			}
		}

		/// <summary>
		/// Bulk operation to transvers data from the channel buffer to the reader
		/// </summary>
		/// <param name="buffer">the buffer where the data are put, in reader context</param>	
		/// <param name="offset">points behind the last byte abready received, in reader context</param>	
		/// <param name="count">the amount of bytes to transfer</param>	 
		/// <returns>Remember the actual amount if the expected amount was not transfered</returns>
		private Int32 TakeOut(byte[] buffer, ref Int32 offset, ref Int32 count) {

			Int32 number = System.Math.Min(count, this.Content);
			Int32 outerAmount = 0;
			Int32 innerAmount = 0;
			//calc buffer space to the end
			if(number > 0) {
				// Bytes readable before wrapping; e.g. capacity 8 and OutPosition 5 give 2 bytes
				// at indices 6 and 7, the rest from index 0.
				outerAmount = System.Math.Min(number, this.Capacity - (this.OutPosition + 1) % this.Capacity);
				// calc buffer space from the start
				innerAmount = number - outerAmount;
			}
			// transfer from the end of the buffer
			if(outerAmount > 0) {
				//n's byte form the source buffer
				Buffer.BlockCopy(mChannel, (OutPosition + 1) % Capacity, buffer, offset, outerAmount);
				OutPosition = (OutPosition + outerAmount) % this.Capacity;
				Content -= outerAmount;
				offset += outerAmount;
				//transfer from the start of the buffer
				if(innerAmount > 0) {
					//n's byte form the source buffer
					Buffer.BlockCopy(mChannel, (OutPosition + 1) % Capacity, buffer, offset, innerAmount);
					OutPosition = (OutPosition + innerAmount) % this.Capacity;
					Content -= innerAmount;
					offset += innerAmount;
				}
			}
			count -= number;
			return number;
		}

		/// <summary>
		/// Bulk operation to transfer data from the writer to the channel buffer
		/// </summary>
		/// <param name="buffer">the buffer where the data are taken, in writer context</param>	
		/// <param name="offset">points to the border between read data and to read data, in writer context</param>	
		/// <param name="count">the amount of bytes to transfer</param>
		/// <returns>Remember the actual amount if the expected amount was not transfered</returns>
		private Int32 PutIn(byte[] buffer, ref Int32 offset, ref Int32 count) {

			Int32 number = System.Math.Min(count, this.Capacity - this.Content);
			// InPosition is the next free slot, so this is the room before the end of the buffer;
			// the rest wraps to index 0.
			Int32 outerAmount = System.Math.Min(number, this.Capacity - this.InPosition);
			Int32 innerAmount = number - outerAmount;

			if(outerAmount > 0) {
				//n's byte form the source buffer
				Buffer.BlockCopy(buffer, offset, mChannel, InPosition, outerAmount);
				InPosition = (this.InPosition + outerAmount) % this.Capacity;
				Content += outerAmount;
				offset += outerAmount;

				if(innerAmount > 0) {
					//n's byte form the source buffer
					Buffer.BlockCopy(buffer, offset, mChannel, InPosition, innerAmount);
					InPosition += innerAmount % this.Capacity;
					Content += innerAmount;
					offset += innerAmount;
				}
			}
			count -= number;
			return number;
		}

		/// <summary>
		/// The reader waits until..<br/>
		/// - end of stream is detected<br/>
		/// - or letting out<br/>
		/// Returns true means go on reading
		/// </summary>
		/// <returns>true if you should go on reading, false to stop reading activity</returns>
		private Boolean ContinueReading() {

			Int32 r;
			// 0 is the disposed flag 	
			// 1 is flag, that the writer put in a block so you can read again
			WaitHandle[] handles = new ManualResetEvent[] { mClosed, mLettingOut };
			r = WaitHandle.WaitAny(handles);

			// After close, the reader still drains remaining content and stops only when the
			// buffer is empty.
			if(r == 0) {
				// we got the closed handle => channel was closed => check if the channel is at stream end?
				if(Content > 0)
					// before the end of stream, so we can continue reading
					return true;
				else
					// at the end of stream, so we have to stop reading
					return false;
			}
			// not closed, so we can read by default, maybee the writer puts in nothing 
			return true;
		}

		/// <summary>
		/// The writer waits until..<br/>
		/// - channel disposed<br/>
		/// - or letting in<br/>
		/// Returns true means go on writing
		/// </summary>
		/// <returns>true if you should go on writing, false to stop writing</returns>
		private Boolean ContinueWriting() {

			Int32 r;
			// 0 is the disposed flag 	
			// 1 is flag, that the reader takes out a block so you can put in again 
			WaitHandle[] handles = new ManualResetEvent[] { mClosed, mLettingIn };
			r = WaitHandle.WaitAny(handles);

			// After close the writer stops immediately, even with bytes left to put in.
			if(r == 0)
				// we got the closed handle => channel was closed => stop writing
				return false;
			// not closed, so we can write by default, maybee the reader takes out nothing
			return true;
		}

		/// <summary>
		/// The first thread to read and the first to write are recorded; any later call from
		/// another thread on the same side throws.
		/// </summary>
		private void CheckThread(FileAccess access) {
			lock(this) {
				if(access == FileAccess.Read) {
					if(mInThreadId == -1) {
						mInThreadId = Thread.CurrentThread.ManagedThreadId;
					} else {
						if(this.mInThreadId != Thread.CurrentThread.ManagedThreadId) {
							throw new Exception("Only one thread can simultaneously read from the channel");
						}
					}
				}
				if(access == FileAccess.Write) {
					if(mOutThreadId == -1) {
						mOutThreadId = Thread.CurrentThread.ManagedThreadId;
					} else {
						if(this.mOutThreadId != Thread.CurrentThread.ManagedThreadId) {
							throw new Exception("Only one thread can simultaneously write to the channel");
						}
					}
				}
			}
		}

		public override Int32 Read(byte[] buffer, Int32 offset, Int32 count) {
			Int32 accu = 0;


			if(count == 0) return 0;
			CheckThread(FileAccess.Read);

			// We should only read enough so that the OutAmount won't exceed the details channel limit
			if(Limit > 0)
				count = System.Math.Min(Limit, OutAmount + count) - OutAmount;

			while(count > 0 && ContinueReading()) {
				// Pull an many bytes from the channel that we can get
				// reader balance is traced back by count and accumulate
				Int32 putOut = 0;
				// Buffer positions and Content are shared with the writer, so they change only
				// under this lock.
				lock(mChannel) {
					putOut = TakeOut(buffer, ref offset, ref count);
					OutAmount += putOut;
					accu += putOut;
					// in eager mode we reset the flag and let the writer go
					// only this flag rules when it comes to flow problems
					if((Eager & ChannelMode.ReadingEager) == ChannelMode.ReadingEager) {
						if(Content == 0) {
                            mLettingOut.Reset();
                        }
                    } else if(Content == 0) {
                        mLettingOut.Reset();
                    }
				}
				if((Eager & ChannelMode.ReadingEager) == ChannelMode.ReadingEager) {
					if(Content == 0) {
						// read until end was reached, awake writer
						mLettingIn.Set();
                    }
                }
				else if(putOut > 0)
					//try to read again after writing, awake writer
					mLettingIn.Set();
			}
			//return actuall amount
			return accu;
		}

		/// <summary>
		/// Reads and discards the rest of the channel until the writer ends it, so a writer is not
		/// left blocked by a reader that gave up. An error while draining is logged.
		/// </summary>
		internal void Drain() {
			try {
				byte[] buffer = new byte[4096];
				while(Read(buffer, 0, buffer.Length) > 0) {
				}
			} catch(Exception e) {
				de.syriRia.Diagnostics.Verboser.WriteLineError(e);
			}
		}

		public override void Write(byte[] buffer, Int32 offset, Int32 count) {
			Int32 accu = 0;
			if(count == 0) return;
			CheckThread(FileAccess.Write);
			// We should only write enough so that the InAmount won't exceed the details channel limit
			if(Limit > 0 && (InAmount + count) > Limit)
				throw new ArgumentException(String.Format("Exceeded the write limit {0}", Limit), "count");

			while(count > 0 && ContinueWriting()) {
				// Push an many bytes into the channel as we can
				// writer balance is traced back by n and accumulate
				Int32 putIn = 0;
				lock(mChannel) {
					putIn = PutIn(buffer, ref offset, ref count);
					accu += putIn;
					InAmount += putIn;
					// in eager mode we reset the flag and let the reader go
					// only this flag rules when it comes to flow problems
					if((Eager & ChannelMode.WritingEager) == ChannelMode.WritingEager) {
						if(putIn == 0) {
							mLettingIn.Reset();
                        }
                    } else
						//otherwise write until end was reached
                        mLettingIn.Reset();
                }
				// in eager or not eager mode we check the feedback we give
				if((Eager & ChannelMode.WritingEager) == ChannelMode.WritingEager) {
					if(Content == Capacity) {
						// channel is full then awake the reader
						mLettingOut.Set();
                    }
                }
				else
					//try to write again after reading
					if(putIn > 0) {
						//awake reader for sure
						mLettingOut.Set();
					}
            }					
			// Leftover bytes mean the loop ended because the channel was closed, not because
			// everything was written.
			if(count > 0)
				// n is still bigger the 0 because we could not write all => means we are closed
				throw new ObjectDisposedException(this.GetType().Name);
			// we have taken in n elements
		}

		public override long Seek(long offset, SeekOrigin origin) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override void SetLength(long value) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override int EndRead(IAsyncResult asyncResult) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override void EndWrite(IAsyncResult asyncResult) {
			throw new Exception("The method or operation is not implemented.");
		}

		protected override void Dispose(bool disposing) {
			// signal for all reader and writer, that they have to go away now
			mClosed.Set();
			base.Dispose(disposing);
		}
		#endregion
	}
}
