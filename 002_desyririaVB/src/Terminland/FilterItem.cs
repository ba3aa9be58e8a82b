/*
 * Wraps a TLTerminStatus so it can be offered as a filter choice, with a German label derived from
 * that status for display.
 */
using de.syriRia.Settings;
using System;

namespace de.syriria.VB.Terminland
{
	public class FilterItem 
	{
		public FilterItem(TLTerminStatus status)
		{
			Status = status;
		}

		public TLTerminStatus Status { get; private set; }

		#region private implementations

		/// <summary>
		/// Not cached: recomputed from Status on every read, which cannot change after construction
		/// because its setter is private.
		/// </summary>
		public String DisplayText
		{
			get
			{
				return TranslateToGerman(this.Status);
			}
		}

		/// <summary>
		/// Übersetzt die interne TLTerminStatus - Aufzählung in einen deutschen Text
		/// </summary>
		/// <param name="status">der zu übersetzende TLTerminStatus</param>
		/// <returns>deutsche Übersetzung des TLTerminStatus</returns>
		private static string TranslateToGerman(TLTerminStatus status)
		{
			// Fallback label for any status value the switch below does not cover.
			string result = "Unbekannt";

			switch (status)
			{
				case TLTerminStatus.Booked:
					result = "Buchung";
					break;
				case TLTerminStatus.ClientCanceled:
					result = "Storniert durch Kunden";
					break;
				case TLTerminStatus.ProviderCanceled:
					result = "Storniert durch MEDorganizer";
					break;
				case TLTerminStatus.Requested:
					result = "Anfrage";
					break;
			}

			return result;
		}
		#endregion
	}
}
