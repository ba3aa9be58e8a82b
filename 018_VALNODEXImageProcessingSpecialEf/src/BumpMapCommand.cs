/*
 * Wraps the library's bump-map command for COM clients, forwarding each IBumpMapCommand property
 * to the library object in _theObject. The lookup table is managed in two steps: LookupTableCount
 * allocates a new zero-filled array, and LookupTable gives indexed access to the current array.
 * Ctor builds a new library object but carries the current lookup table into it, so a table sized
 * and filled beforehand survives the call. The bump image may be null in either direction, and
 * points cross the boundary through ToPoint and Point.FromPoint.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.BumpMapCmd")]
	public class BumpMapCommand : RalteRex.ObjectSafety, IBumpMapCommand
	{
		/// <summary>
		/// Owns the lookup table array as well as the scalar settings; replacing this object
		/// through Ctor keeps the array only because Ctor passes it on explicitly.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.BumpMapCommand _theObject;

		//--------------------------------------------------------------------------
		public BumpMapCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BumpMapCommand();
		}
		//--------------------------------------------------------------------------
		internal BumpMapCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.BumpMapCommand) theObject;
		}
		//--------------------------------------------------------------------------
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.BumpMapCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void IBumpMapCommand.Ctor(RalteRex.RasterImage bumpImage, int azimuth, int elevation, int depth, RalteRex.Point bumpPoint, RalteRex.Point destinationPoint, bool tile, int brightness, int intensity)
		{
			// A null bumpImage is passed on as null instead of being dereferenced. The last
			// argument reads the lookup table from the object being replaced, so size it with
			// LookupTableCount and fill it through LookupTable before calling Ctor; earlier scalar
			// property settings are lost.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BumpMapCommand(bumpImage == null ? null : (Leadtools.RasterImage)bumpImage.TheObject, azimuth, elevation, depth, bumpPoint.ToPoint(), destinationPoint.ToPoint(), tile, brightness, intensity, _theObject.LookupTable);
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterImage IBumpMapCommand.BumpImage
		{
			get
			{
				// Returns null instead of wrapping null, so COM clients can test for a missing
				// image.
				if (_theObject.BumpImage == null) return null;
				return new RalteRex.RasterImage(_theObject.BumpImage);
			}
			set
			{
				// Null clears the image; otherwise the wrapper's TheObject is cast to the library
				// image type.
				_theObject.BumpImage = (Leadtools.RasterImage)(value == null ? null : value.TheObject);
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.IInt32IndexProperty IBumpMapCommand.LookupTable
		{
			get
			{
					// Wraps the array current at the time of the read; after LookupTableCount is
					// set, an earlier wrapper still refers to the old array, so fetch LookupTable
					// again.
					return new RalteRex.Int32IndexProperty(_theObject.LookupTable);
			}
		}
		//--------------------------------------------------------------------------
		int IBumpMapCommand.LookupTableCount
		{
			get
			{
				try
				{
					// If the library object holds no table, this Length access throws
					// NullReferenceException, which the catch below does not handle.
					return _theObject.LookupTable.Length;
				}
				catch (System.ArgumentException ex)
				{
					// Rethrown as a new ArgumentException carrying only the message; the original
					// stack trace and parameter name are not kept.
					throw new System.ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Replaces the table with a new array of zeros, discarding all previous
					// entries; for example, setting 256 gives entries 0 to 255, all 0, to be
					// filled through LookupTable. A negative count makes the allocation throw
					// OverflowException, which passes through uncaught.
					_theObject.LookupTable = new int[value];
				}
				catch (System.ArgumentException ex)
				{
					throw new System.ArgumentException(ex.Message);
				}
			}
		}
		//--------------------------------------------------------------------------
		int IBumpMapCommand.Intensity
		{
			get
			{
				return _theObject.Intensity;
			}
			set
			{
				_theObject.Intensity = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBumpMapCommand.Brightness
		{
			get
			{
				return _theObject.Brightness;
			}
			set
			{
				_theObject.Brightness = value;
			}
		}
		//--------------------------------------------------------------------------
		bool IBumpMapCommand.Tile
		{
			get
			{
				return _theObject.Tile;
			}
			set
			{
				_theObject.Tile = value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.Point IBumpMapCommand.DestinationPoint
		{
			get
			{
					// Returns a converted copy, so changing it does not affect the stored point
					// until it is assigned back.
					return RalteRex.Point.FromPoint(_theObject.DestinationPoint);
			}
			set
			{
				// DestinationPoint and BumpPoint are converted once on assignment.
				_theObject.DestinationPoint = value.ToPoint();
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.Point IBumpMapCommand.BumpPoint
		{
			get
			{
					return RalteRex.Point.FromPoint(_theObject.BumpPoint);
			}
			set
			{
				_theObject.BumpPoint = value.ToPoint();
			}
		}
		//--------------------------------------------------------------------------
		int IBumpMapCommand.Depth
		{
			get
			{
				return _theObject.Depth;
			}
			set
			{
				_theObject.Depth = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBumpMapCommand.Elevation
		{
			get
			{
				return _theObject.Elevation;
			}
			set
			{
				_theObject.Elevation = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBumpMapCommand.Azimuth
		{
			get
			{
				return _theObject.Azimuth;
			}
			set
			{
				_theObject.Azimuth = value;
			}
		}
		//--------------------------------------------------------------------------
		string IBumpMapCommand.ToString()
		{
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand IBumpMapCommand.RasterCommand
		{
			get
			{
					// Each read creates a new wrapper over the object current at that moment.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
