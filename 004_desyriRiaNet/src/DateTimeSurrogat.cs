/*
 * Serializes dates as UTC and, when reading them back, may convert them to local time. The
 * constructor makes that choice once per instance from the host's role. GetObjectData and
 * SetObjectData exchange the value through a single "Value" entry.
 */
using System;
using System.Runtime.Serialization;

using de.syriRia.Common;
using de.syriRia.Common.ValueTypes;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	public class DateTimeSurrogat : ISerializationSurrogate
	{
		public bool ToLocalTime
		{
			get
			{
				return mToLocalTime;
			}
			private set
			{
				mToLocalTime = value;
			}
		}

		private bool mToLocalTime;

		public DateTimeSurrogat()
		{
			// Clients convert incoming times to local time. Other hosts keep UTC unless the bridge
			// rule below applies.
			bool toLocalTime = MdApplicationContext.Host.IsClient;

			if (MdApplicationContext.Host.OpMode == ModeOfOperation.BridgeServer)
			{
				System.Net.IPEndPoint master = MdApplicationContext.GetMasterEndPoint(true);
				System.Net.IPEndPoint local = MdApplicationContext.GetLocalEndPoint(true);

				// A bridge converts only when its master's address differs from its own local
				// address. If both resolve to the same address, the bridge keeps UTC.
				toLocalTime = !object.Equals(master.Address, local.Address);
			} //end-if

			ToLocalTime = toLocalTime;
		} //end-constructor

		#region ISerializationSurrogate Member

		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			try
			{
				if (obj!=null)
				{
				  DateTime? t = null;
					
					// ungelesene Values werden als XValue<DateTime> geliefert.

				  if (obj is XValue<DateTime>)
						t = (XValue<DateTime>)obj;

					// wenn Cast ok, dann konvertuierung
					if ( t!= null ) // if there is something to convert
					{
						// wenn der Zeitwert nicht in UTC vorliefert, dann nach UTC konvertieren
						if (t.Value.Kind != DateTimeKind.Utc)
						{
							// Local and unspecified kinds are shifted so that converted
							// XValue<DateTime> input always goes out as UTC.
							t = t.Value.ToUniversalTime(); // convert to UTC
						}
					} //end-if

					info.AddValue("Value", t); 
				}
			}
			catch(Exception e) 
			{
				Verboser.WriteLineError(e);
			}        
		}

		/// <summary>
		/// On any exception, the error is logged and the incoming obj is returned unchanged instead
		/// of throwing.
		/// </summary>
		public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			try
			{
				if (obj!=null)
				{
					DateTime? t =  info.GetValue("Value", typeof(DateTime?)) as DateTime?;
			
					if (ToLocalTime && t != null)
						t = t.Value.ToLocalTime();

					// Only an XValue<DateTime> target is replaced by the read time. Any other obj
					// is returned as it came in.
					if (obj is XValue<DateTime>)
						obj = (XValue<DateTime>)t;
				}
			
				return obj;
			}
			catch(Exception e) 
			{
				Verboser.WriteLineError(e);
				return obj;
			}      
		}

		#endregion
	}
}
