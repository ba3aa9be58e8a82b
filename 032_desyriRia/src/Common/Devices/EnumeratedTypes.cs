namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Delegat, um das erzeugen des Bitmaps im VideoDevice zu implementieren.
	/// </summary>
	public delegate void BitmapCreatedHanlder(object sender, byte[] windowsBitmap);

	/// <summary>
	/// Specifies how the device is mounted.
	/// </summary>
	public enum DeviceMountingConstant
	{
		/// <summary>
		/// Controls when a device is mounted, from never through at startup to on demand.
		/// </summary>
		AlwaysUnmounted,
		AlwaysMounted,
		MountOnStartup,
		MountOnDemand
	}

	/// <summary>
	/// Basic device types.
	/// </summary>
	public enum DeviceTypConstant
	{
		Undefined,
		Nameless,
		/// <summary>
		/// Values carry explicit numbers and have gaps (2, 30, 35, 40), so persisted numbers depend
		/// on them. Never renumber an existing entry; add new ones only in unused slots.
		/// </summary>
		DicomSCP = 2,
		DicomSCU,
		Fax,
		EMail,
		Scan,
		Video,
		Storage,
		Workstation,
		FileSystem,
		Printer,
		Encoder,
		Audio,
		Kategorie,
		Tool,
		SyriRia18Converter,
		Bridge,
		BITS,
		EMailAccount,
		DavidFax,
		FritzFax,
		ExtrinsicDataConverter,
		Synchronization,
		Domain,
		RecreateThumbnailsPlugin,
		License,
		/// <summary>
		/// Explicit value 30; the members after it continue from 30.
		/// </summary>
		Voxar3D = 30,
		Rimage = 35,
		SyriRiaPacs18Converter,
		Archive,
		/// <summary>
		/// Explicit value 40; DicomWorklistSCU becomes 41 and so on up to XRayJournalGeraet at 49.
		/// </summary>
		DicomWorklistSCP = 40,
		DicomWorklistSCU,
		DicomStorageSCP,
		DicomStorageSCU,
		DicomPrintSCP,
		DicomPrintSCU,
		DicomQueryRetrieveSCU,
		DicomQueryRetrieveSCP,
		DicomModality,
		XRayJournalGeraet
	}

	/// <summary>
	/// Identifizieren die verschiedenen Objekte, die in Encoder Devices unterstützt werden.
	/// </summary>
	public enum EncoderObjectsConstants
	{
		/// <summary>
		/// Encoder-Interface bzw. UID.
		/// </summary>
		Encoder = 0,
		/// <summary>
		/// Sink-Interface bzw. UID.
		/// </summary>
		Sink,
		/// <summary>
		/// Mutex-Interface bzw. UID.
		/// </summary>
		Mutex,
		/// <summary>
		/// Lautszärkeregelung.
		/// </summary>
		AudioLayer,
	}
}
