/*
 * Collects the work of one synchronisation pass between online and local appointments. It holds
 * lists of appointments to confirm, requests to confirm, appointments to cancel and appointments
 * to move, plus cancellations and deletions reported back that need acknowledging. Each list is
 * created lazily on first read, so callers can add to it without a null check. A setter may store
 * null, and the next read replaces it with an empty list. The flag properties tell a caller
 * whether any work is pending, and the two lookup methods turn an online ID into its local ID.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.Terminland
{
	public class OnlineTermineAbgleichenContainer
	{
		private List<TLTerminIDMapping> mZuBestätigendeOnlineTermine;
		private List<TLTerminIDMapping> mZuBestätigendeOnlineTermineAnfragen;
		private List<string> mZuStornierendeOnlineTermine;
        private List<OnlineTerminVerlegenContainer> mZuVerlegendeTermine;

        private List<TLStornoUndLöschungsBestätigung> mVonTerminlandStornierteTermine;
		private List<TLStornoUndLöschungsBestätigung> mVonTLGelöschte;

		/// <summary>
		/// Set by the constructor; no other member of this class reads it.
		/// </summary>
		public string SQLConnectionString;
		public bool FreieZeitenImAnschlussÜbermitteln;

		public OnlineTermineAbgleichenContainer(string sqlConnStr)
		{
			this.SQLConnectionString = sqlConnStr;
		}

        public List<TLTerminIDMapping> ZuBestätigendeOnlineTermine
		{
			get
			{
				if (mZuBestätigendeOnlineTermine == null)
					mZuBestätigendeOnlineTermine = new List<TLTerminIDMapping>();
				return mZuBestätigendeOnlineTermine;
			}
			set { mZuBestätigendeOnlineTermine = value; }
		}

		public List<TLTerminIDMapping> ZuBestätigendeOnlineTermineAnfragen
		{
			get
			{
				if (mZuBestätigendeOnlineTermineAnfragen == null)
					mZuBestätigendeOnlineTermineAnfragen = new List<TLTerminIDMapping>();
				return mZuBestätigendeOnlineTermineAnfragen;
			}
			set { mZuBestätigendeOnlineTermineAnfragen = value; }
		}

		public List<string> ZuStornierendeOnlineTermine
		{
			get
			{
				if (mZuStornierendeOnlineTermine == null)
					mZuStornierendeOnlineTermine = new List<string>();
				return mZuStornierendeOnlineTermine;
			}
			set { mZuStornierendeOnlineTermine = value; }
		}

		public List<OnlineTerminVerlegenContainer> ZuVerlegendeTermine
		{
			get
			{
				if (mZuVerlegendeTermine == null)
					mZuVerlegendeTermine = new List<OnlineTerminVerlegenContainer>();
				return mZuVerlegendeTermine;
			}
			set { mZuVerlegendeTermine = value; }
		}

		public List<TLStornoUndLöschungsBestätigung> VonTerminlandStornierteTermine
		{
			get
			{
				if (mVonTerminlandStornierteTermine == null)
					mVonTerminlandStornierteTermine = new List<TLStornoUndLöschungsBestätigung>();
				return mVonTerminlandStornierteTermine;
			}
			set { mVonTerminlandStornierteTermine = value; }
		}

		public List<TLStornoUndLöschungsBestätigung> VonTerminlandGelöschteTermine
		{
			get
			{
				if (mVonTLGelöschte == null)
					mVonTLGelöschte = new List<TLStornoUndLöschungsBestätigung>();
				return mVonTLGelöschte;
			}
			set { mVonTLGelöschte = value; }
		}

		/// <summary>
		/// True when at least one of the four outgoing lists is non-empty. The two acknowledgement
		/// lists are checked by the flags below instead. The null checks always pass, because each
		/// getter creates its list on demand.
		/// </summary>
		public bool GibtEsAbzugleichendeTermine
		{
			get
			{
				bool hataber = false;
				if ((ZuBestätigendeOnlineTermine != null && ZuBestätigendeOnlineTermine.Count > 0) ||
					(this.ZuBestätigendeOnlineTermineAnfragen != null && ZuBestätigendeOnlineTermineAnfragen.Count > 0) ||
					(ZuStornierendeOnlineTermine != null && ZuStornierendeOnlineTermine.Count > 0) ||
					(ZuVerlegendeTermine != null && ZuVerlegendeTermine.Count > 0)
					)
				{
					hataber = true;
				}

				return hataber;
			}
		}

		public bool GibtEsZuBestätigendeTLStornos
		{
			get
			{
				return VonTerminlandStornierteTermine.Count > 0;
			}
		}

		public bool GibtEsZuBestätigendeTLLöschungen
		{
			get
			{
				return VonTerminlandGelöschteTermine.Count > 0;
			}
		}

		/// <summary>
		/// Linear search for the first mapping whose IDTL equals tlID, using a case-sensitive,
		/// culture-aware compare. The method returns true only when the found IDMO is above 0, so a
		/// match carrying 0 or a negative ID reports false. Example: tlID "A7" mapped to IDMO 42
		/// returns true with moID 42.
		/// </summary>
		public bool IstTerminZuBestätigen(string tlID, out int moID)
		{
			moID = 0;
			foreach (TLTerminIDMapping tlidmo in ZuBestätigendeOnlineTermine)
			{
				if (string.Compare(tlID, tlidmo.IDTL) == 0)
				{
					moID = tlidmo.IDMO;
					break;
				}
			}
			return moID > 0;
		}

		/// <summary>
		/// Same search and the same rule that the ID must be above 0, but run over the list of
		/// requests to confirm.
		/// </summary>
		public bool KannTerminAnfrageBestätigtWerden(string tlID, out int moID)
		{
			moID = 0;
			foreach (TLTerminIDMapping tlidmo in ZuBestätigendeOnlineTermineAnfragen)
			{
				if (string.Compare(tlID, tlidmo.IDTL) == 0)
				{
					moID = tlidmo.IDMO;
					break;
				}
			}
			return moID > 0;
		}
	}
}
