
namespace de.syriRia.Common
{
	/// <summary>
	/// Cine timing values are nullable because each attribute may be absent from a multi-frame
	/// object.
	/// </summary>
	public interface IMultiFrameDataProvider : IDataProvider
	{
		/// <summary>
		/// Anzahl der Frames und damit der Bilder, die in einem Multiframe-Bild enthalten sind
		/// </summary>
		int? NumberofFrames { get; }

		/// <summary>
		/// Zeiger auf eine nicht-sequenzielles Attribut, 
		/// das die Zeitinformation der Bilder im Multiframe-Datenstrom (Cine) enthält
		/// </summary>
		int?[] FrameIncrementPointer { get; }

		/// <summary>
		/// Anzeige-Dauer von Frames eines Multiframe-Bildes in Millisekunden
		/// </summary>
		int? CineActualFrameDuration { get; }

		/// <summary>
		/// Aufnahme-Frequenz-Rate eines Multiframe-Bildes in Frames pro Sekunde (Hertz)
		/// </summary>
		int? CineRate { get; }

		/// <summary>
		/// Physikalische Zeitdauer zur Aufnahme des Multiframe-Bildes in Milli-Sekunden
		/// </summary>
		string CineEffectiveDuration { get; }

		/// <summary>
		/// Zeit zwischen Frames in Milli-Sekunden 
		/// (nur notwendig, wenn FrameTime oder FrameTimeVector nicht vorhanden sind)
		/// </summary>
		string CineFrameDelay { get; }

		/// <summary>
		/// Zeit zwischen Frames in Milli-Sekunden
		/// (ist vorhanden oder kann mit FrameTimeVector[0] bestimmt werden)
		/// </summary>
		string CineFrameTime { get; }

		/// <summary>
		/// Abspielreihenfolge der Frames (erlaubt sind 0 oder 1)
		/// </summary>
		ushort? CinePreferredPlaybackSequencing { get; }

		/// <summary>
		/// Anzeige-Rate (in Frames/s)
		/// </summary>
		int? CineRecommendedDisplayFrameRate { get; }
	}
}
