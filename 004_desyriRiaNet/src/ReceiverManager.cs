using System;
using System.Collections.Generic;

using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Eigner eines Datenempfängers zum Empfang von Ereignissen
	/// </summary>
	public sealed class ReceiverOwner : IDisposable
	{
		public Guid UID;

		#region Implementierung der IDisposable-Schnittstelle
		/// <summary>
		/// Disposes and removes the receiver registered under this UID, if there is one.
		/// </summary>
		public void Dispose()
		{
			ReceiverManager.Remove( this );
		}
		#endregion

		#region Methoden aus Object überschreiben
		/// <summary>
		/// Owners are equal by UID alone. A new owner with the same UID, as built by
		/// GetReceiverOwner, addresses the same receiver.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is ReceiverOwner && UID.CompareTo(((ReceiverOwner)obj).UID) == 0;
		}
		
		public override int GetHashCode()
		{
			return UID.GetHashCode();
		}

		public override string ToString()
		{
			return UID.ToString();
		}
		#endregion
	}

	/// <summary>
	/// Verwaltung der Datenempfänger einer ReceiverSession.
	/// </summary>
	public static class ReceiverManager
	{
		// Sitzungsverwaltung
		static SortedList<Guid, ReceiverBase> mReceivers = new SortedList<Guid, ReceiverBase>();

		/// <summary>
		/// Abrufen des Datenempfängers.
		/// </summary>
		/// <param name="item">Eigner des Datenempfängers</param>
		/// <returns>
		/// Nachrichtenempfänger (Stellvertreter für das beantragte Command-Ergebnis).
		/// </returns>
		/// <remarks>
		/// Sollte ein Empfänger bereits existieren,
		/// wird dieser zurückgesetzt.
		/// </remarks>
		public static T GetReceiver<T>(ReceiverOwner item, params object[] parameters) where T : ReceiverBase, new()
		{
			T result = default(T);

			// An owner with an empty UID gets a new one here, so this call changes the owner
			// passed in.
			if (item.UID == Guid.Empty)
			{
				item.UID = Guid.NewGuid();
			}

			if (!mReceivers.ContainsKey(item.UID))
			{
				result = new T();
				result.Init(parameters);
				mReceivers.Add(item.UID, result);
			}
			else
			{
				// The cast throws InvalidCastException if the receiver under this UID was created
				// as another type.
				result = (T)mReceivers[item.UID];
				result.Reset(parameters);
			}

			return result;
		}

		/// <summary>
		/// Entfernt einen Datenempfänger
		/// </summary>
		/// <param name="item">
		/// Eigner des Datenempfängers
		/// </param>
		public static void Remove( ReceiverOwner item )
		{
			if( mReceivers.ContainsKey( item.UID ) )
			{
				ReceiverBase rec = mReceivers[ item.UID ];
				rec.Dispose();
				mReceivers.Remove( item.UID );
			}
		}

		/// <summary>
		/// Abbruchanfrage an Datenempfänger senden
		/// </summary>
		/// <param name="item">Eigner des Datenempfängers</param>
		public static void Cancel( ReceiverOwner item )
		{
			if( mReceivers.ContainsKey( item.UID ) )
			{
				ReceiverBase rec = mReceivers[ item.UID ];
				rec.Cancel();
			}
		}


		/// <summary>
		/// Abbruchanfrage an alle Datenempfänger senden
		/// </summary>
		public static void CancelAll()
		{
			for(int i=0; i < mReceivers.Count; i++)
			{
				ReceiverBase recv = mReceivers.Values[i];
				recv.Cancel();
			}
		}

		// Werdem nur Recever mit dem übergebendem Typ vom cancel betroffen.
		public static void CancelAll<T>() where T : ReceiverBase
		{
			for(int i=0; i < mReceivers.Count; i++)
			{
				ReceiverBase recv = mReceivers.Values[i];

				if(recv is T)
				{
					recv.Cancel();
				}
			}
		}

		/// <summary>
		/// Returns a new owner holding the receiver's UID, or null if the receiver is not
		/// registered. Disposing that owner removes the receiver.
		/// </summary>
		public static ReceiverOwner GetReceiverOwner(ReceiverBase receiver)
		{
			ReceiverOwner result = null;
			int pos = mReceivers.IndexOfValue(receiver);
			if (pos > -1)
			{
				result = new ReceiverOwner();
				result.UID = mReceivers.Keys[pos];
			}

			return result;
		}
	}
}
