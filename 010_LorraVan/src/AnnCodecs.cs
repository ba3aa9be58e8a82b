/*
 * Forwards annotation load, save, information, tag and page-delete calls from COM clients to a
 * wrapped Leadtools AnnCodecs, offering file-name and Stream overloads. Wrapper arguments are
 * unwrapped through TheObject, and a null argument is passed on as null. Local enums are cast by
 * numeric value to the library's enums, so both enum sets must keep the same values. Load and
 * GetInformation hand the library the very instance held inside the caller's wrapper, so anything
 * the library writes there is visible through that wrapper; SaveToTag instead returns a new
 * wrapper.
 */
namespace LorraVan
{
	using System.IO;
	using System.Runtime.InteropServices;

	[ProgId("JalraVia.AnnCodecs")]
	[GuidAttribute("01651005-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisibleAttribute(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnCodecs : RalteRex.ObjectSafety, IAnnCodecs
	{
		private Leadtools.Annotations.AnnCodecs _theObject;

		public AnnCodecs()
		{
			_theObject = new Leadtools.Annotations.AnnCodecs();
		}

		internal AnnCodecs(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnCodecs)theObject;
		}

		#region Public Properties
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.Annotations.AnnCodecs)value;
			}
		}
		#endregion Public Properties

		#region Implementation of IAnnCodecs
		void IAnnCodecs.GetInformation(string fileName, AnnCodecsInformation info)
		{
			// Passing info.TheObject lets the caller read results afterwards from the same
			// AnnCodecsInformation wrapper it passed in.
			_theObject.GetInformation(fileName, info == null ? null : (Leadtools.Annotations.AnnCodecsInformation)info.TheObject);
		}

		void IAnnCodecs.GetInformation(System.IO.Stream stream, AnnCodecsInformation info)
		{
			_theObject.GetInformation(stream, info == null ? null : (Leadtools.Annotations.AnnCodecsInformation)info.TheObject);
		}

		void IAnnCodecs.Save(string fileName, AnnContainer container, AnnCodecsFormat format, int page, AnnCodecsSavePageMode pageMode)
		{
			// format and pageMode are cast by value, and page is passed unchanged, so its
			// numbering and range are whatever the library accepts.
			_theObject.Save(fileName, container == null ? null : (Leadtools.Annotations.AnnContainer)container.TheObject, (Leadtools.Annotations.AnnCodecsFormat)format, page, (Leadtools.Annotations.AnnCodecsSavePageMode)pageMode);
		}

		void IAnnCodecs.Save(System.IO.Stream stream, AnnContainer container, AnnCodecsFormat format, int page, AnnCodecsSavePageMode pageMode)
		{
			_theObject.Save(stream, container == null ? null : (Leadtools.Annotations.AnnContainer)container.TheObject, (Leadtools.Annotations.AnnCodecsFormat)format, page, (Leadtools.Annotations.AnnCodecsSavePageMode)pageMode);
		}

		void IAnnCodecs.Load(string fileName, AnnContainer container, int page)
		{
			// The container's own library instance is passed, so the caller sees the loaded state
			// through its existing AnnContainer wrapper.
			_theObject.Load(fileName, container == null ? null : (Leadtools.Annotations.AnnContainer)container.TheObject, page);
		}

		void IAnnCodecs.Load(System.IO.Stream stream, AnnContainer container, int page)
		{
			_theObject.Load(stream, container == null ? null : (Leadtools.Annotations.AnnContainer)container.TheObject, page);
		}

		RalteRex.RasterTagMetadata IAnnCodecs.SaveToTag(AnnContainer container, AnnCodecsTagFormat format)
		{
			Leadtools.RasterTagMetadata theTag = _theObject.SaveToTag(container == null ? null : (Leadtools.Annotations.AnnContainer)container.TheObject, (Leadtools.Annotations.AnnCodecsTagFormat)format);

			// A null tag from the library stays null instead of being wrapped.
			if (theTag == null)
				return null;
			else
				return new RalteRex.RasterTagMetadata(theTag);
		}

		void IAnnCodecs.LoadFromTag(RalteRex.RasterTagMetadata tag, AnnContainer container)
		{
			// Each argument is unwrapped on its own, with null passing through as null.
			_theObject.LoadFromTag(tag == null ? null : (Leadtools.RasterTagMetadata)tag.TheObject, container == null ? null : (Leadtools.Annotations.AnnContainer)container.TheObject);
		}

		void IAnnCodecs.DeletePage(string fileName, int page)
		{
			_theObject.DeletePage(fileName, page);
		}

		void IAnnCodecs.DeletePage(System.IO.Stream stream, int page)
		{
			_theObject.DeletePage(stream, page);
		}
		#endregion Implementation of IAnnCodecs
	}
}
