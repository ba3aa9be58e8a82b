using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for one color to replace, together with its fuzziness.
	/// </summary>
	[Guid("01651137-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorReplaceCommandColor {
		void Ctor(RalteRex.RasterColor replacedColor, int fuzziness);

		[DispId(12)]
		int Fuzziness { get; set; }

		[DispId(11)]
		RalteRex.RasterColor Color { get; set; }

		[DispId(21)]
		ColorReplaceCommandColor Default { get; }

		[DispId(22)]
		ColorReplaceCommandColor Empty { get; }
	}
#endif

	[Guid("01651137-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrReplaceCmdClr"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorReplaceCommandColor : RalteRex.ObjectSafety, IColorReplaceCommandColor 
	{
		private LeadtoolsImageProcessingColor.ColorReplaceCommandColor _theObject;

		public ColorReplaceCommandColor()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorReplaceCommandColor();
		}

		internal ColorReplaceCommandColor(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorReplaceCommandColor)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorReplaceCommandColor)value;
			}
		}

		/// <summary>
		/// A null replacedColor throws NullReferenceException here, because TheObject is read
		/// without a check.
		/// </summary>
		void IColorReplaceCommandColor.Ctor(RalteRex.RasterColor replacedColor,int fuzziness)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorReplaceCommandColor((Leadtools.RasterColor)replacedColor.TheObject, fuzziness);
		}
		
		int IColorReplaceCommandColor.Fuzziness
		{
			get
			{
				return _theObject.Fuzziness;
			}
			set 
			{
				_theObject.Fuzziness = value;
			}
		}

		RalteRex.RasterColor IColorReplaceCommandColor.Color
		{
			get
			{
				// The library color is wrapped on each read. Because RasterColor is a value type,
				// changes to the returned wrapper do not reach this command.
				return new RalteRex.RasterColor(_theObject.Color);
			}
			// A null value throws here as well. The setter has no null guard.
			set 
			{
				_theObject.Color = (Leadtools.RasterColor)value.TheObject;
			}
		}

		/// <summary>
		/// Wraps the library's static Default value, and a new wrapper is made on each read.
		/// </summary>
		ColorReplaceCommandColor IColorReplaceCommandColor.Default
		{
			get
			{
				return new ColorReplaceCommandColor(LeadtoolsImageProcessingColor.ColorReplaceCommandColor.Default);
			}
		}

		ColorReplaceCommandColor IColorReplaceCommandColor.Empty
		{
			get
			{
				return new ColorReplaceCommandColor(LeadtoolsImageProcessingColor.ColorReplaceCommandColor.Empty);
			}
		}

	}
}
