/*
 * Wraps one library IccNamedColor2Data entry for COM clients: a root-name byte array plus PCS and
 * device coordinate arrays of ushort. Each array is sized by its count property and reached
 * through its index property. The no-argument Ctor rebuilds the entry from the three arrays as
 * they stand, so it is called after they are filled. The count getters throw
 * NullReferenceException on a missing array.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccNamedColor2Data" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510BD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.NamedClr2Data")]
	public class IccNamedColor2Data : RalteRex.ObjectSafety, FendeVio.IIccNamedColor2Data
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccNamedColor2Data _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccNamedColor2Data()
		{
			// Starts from the library type's parameterless constructor rather than its Empty
			// value, unlike IccNamedColor2.
			_theObject = new Leadtools.ColorConversion.IccNamedColor2Data();
		}
		internal IccNamedColor2Data(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccNamedColor2Data)theObject;
		}

		#endregion



		#region Public/Internal methods

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccNamedColor2Data)value;
			}
		}
		#endregion

		#region ILeadtoolsIccNamedColor2Data Members

		void FendeVio.IIccNamedColor2Data.Ctor()
		{
			try
			{
				// Argument order is root name, PCS coordinates, then device coordinates, which
				// differs from the order of the properties in this class.
				_theObject = new Leadtools.ColorConversion.IccNamedColor2Data(_theObject.ColorRootName, _theObject.ColorPcsCoordinates, _theObject.ColorDeviceCoordinates);
			}
			catch (Exception ex)
			{
				// Avoid leaking OLE exceptions
				throw new ArgumentException(ex.Message);
			}
		}


		RalteRex.IInt32IndexProperty FendeVio.IIccNamedColor2Data.ColorDeviceCoordinates
		{
			get
			{
				try
				{
					// A missing device array returns null to the caller rather than throwing.
					if (_theObject.ColorDeviceCoordinates == null)
					{
						return null;
					}

					return new Int32IndexProperty(_theObject.ColorDeviceCoordinates);
				}
				catch (Exception ex)
				{
					// Avoid leaking OLE exceptions
					throw new ArgumentException(ex.Message);
				}
			}
		}

		int FendeVio.IIccNamedColor2Data.ColorDeviceCoordinatesCount
		{
			get
			{
				// Reads Length without a null check, so a missing array throws
				// NullReferenceException.
				return (_theObject.ColorDeviceCoordinates).Length;
			}
			set
			{
				// Replaces the array with a new zeroed one, e.g. 3 gives three zero coordinates; a
				// negative value throws OverflowException outside any try block.
				_theObject.ColorDeviceCoordinates = new ushort[value];
			}
		}


		RalteRex.IInt32IndexProperty FendeVio.IIccNamedColor2Data.ColorPcsCoordinates
		{
			get
			{
				try
				{
					if (_theObject.ColorPcsCoordinates == null)
					{
						return null;
					}
					return new Int32IndexProperty(_theObject.ColorPcsCoordinates);
				}
				catch (Exception ex)
				{
					// Avoid leaking OLE exceptions
					throw new ArgumentException(ex.Message);
				}
			}
		}

		int FendeVio.IIccNamedColor2Data.ColorPcsCoordinatesCount
		{
			get
			{
				return (_theObject.ColorPcsCoordinates).Length;
			}
			set
			{
				_theObject.ColorPcsCoordinates = new ushort[value];
			}
		}


		RalteRex.IByteIndexProperty FendeVio.IIccNamedColor2Data.ColorRootName
		{
			get
			{
				try
				{
					if (_theObject.ColorRootName == null)
					{
						return null;
					}

					// Root name bytes are wrapped as a byte index property, while the coordinates
					// use the 32-bit index property.
					return new ByteIndexProperty(_theObject.ColorRootName);
				}
				catch (Exception ex)
				{
					// Avoid leaking OLE exceptions
					throw new ArgumentException(ex.Message);
				}
			}
		}

		int FendeVio.IIccNamedColor2Data.ColorRootNameCount
		{
			get
			{
				return (_theObject.ColorRootName).Length;
			}
			set
			{
				_theObject.ColorRootName = new byte[value];
			}
		}

		FendeVio.IccNamedColor2Data FendeVio.IIccNamedColor2Data.Empty
		{
			get
			{
				// Each read wraps the library's Empty entry in a new wrapper.
				return new FendeVio.IccNamedColor2Data(Leadtools.ColorConversion.IccNamedColor2Data.Empty);
			}
		}

		string FendeVio.IIccNamedColor2Data.ToString()
		{
			return _theObject.ToString();

		}

		#endregion
	}
}
