/*
 * Exposes the library's 8-bit ICC lookup table to COM clients through a wrapper around one library
 * table, using byte arrays where the 16-bit version has ushort arrays. Count properties swap in
 * new zeroed arrays, and the index properties wrap the current arrays for element access. Ctor
 * rebuilds the table from its scalar arguments plus those arrays, so counts and elements come
 * before Ctor. The index getters return null when an array is missing instead of wrapping it.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccLookupTable8" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510B9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.LkupTbl8")]
	public class IccLookupTable8 : RalteRex.ObjectSafety, FendeVio.IIccLookupTable8
	{
		#region Private variables/Properties

		/// <summary>
		/// Wrapped library table; the public constructor starts it from the library's Empty table,
		/// so Ctor and the count properties work on a new wrapper.
		/// </summary>
		private Leadtools.ColorConversion.IccLookupTable8 _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccLookupTable8()
		{
			_theObject = Leadtools.ColorConversion.IccLookupTable8.Empty;
		}
		/// <summary>
		/// Wraps a library table already held elsewhere in this assembly, as Empty and the tag
		/// type's LookupTable8 getter do; any other object type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		internal IccLookupTable8(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccLookupTable8)theObject;
		}

		#endregion



		#region Public/Internal methods

		/// <summary>
		/// Returned as object so the tag type wrapper can cast it back to the library table.
		/// </summary>
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccLookupTable8)value;
			}
		}
		#endregion

		#region ILeadtoolslookuptable8 Members

		/// <summary>
		/// Reuses the current input, colour lookup and output arrays, so set their counts and fill
		/// them first; unlike the 16-bit version, errors here are not turned into ArgumentException.
		/// </summary>
		void FendeVio.IIccLookupTable8.Ctor(int inputChannels, int outputChannels, int colorLookupTablePoints, int e00, int e01, int e02, int e10, int e11, int e12, int e20, int e21, int e22)
		{
			// The current arrays are read before the field is overwritten, so the arrays set
			// through the count properties are the ones passed to the new table.
			_theObject = new Leadtools.ColorConversion.IccLookupTable8(inputChannels, outputChannels, colorLookupTablePoints, e00, e01, e02, e10, e11, e12, e20, e21, e22, _theObject.InputTables, _theObject.ColorLookupTableTables, _theObject.OutputTables);
		}

		RalteRex.IByteIndexProperty FendeVio.IIccLookupTable8.OutputTables
		{
			get
			{
				// A missing array gives the COM caller null rather than a wrapper, so callers must
				// check before indexing.
				if (_theObject.OutputTables == null)
				{
					return null;
				}

				return new ByteIndexProperty(_theObject.OutputTables);
			}
		}

		/// <summary>
		/// Unlike the index getter there is no null check, so a missing output array makes Length
		/// throw NullReferenceException.
		/// </summary>
		int FendeVio.IIccLookupTable8.OutputTablesCount
		{
			get
			{
				return (_theObject.OutputTables).Length;
			}
			set
			{
				int tableOutPuts = value;
				// Drops the old entries: the new array has the given length, all zero, e.g. 3
				// gives three zero bytes; a negative value throws OverflowException.
				_theObject.OutputTables = new byte[tableOutPuts];
			}
		}

		RalteRex.IByteIndexProperty FendeVio.IIccLookupTable8.ColorLookupTableTables
		{
			get
			{
				if (_theObject.ColorLookupTableTables == null)
				{
					return null;
				}

				return new ByteIndexProperty(_theObject.ColorLookupTableTables);
			}
		}

		int FendeVio.IIccLookupTable8.ColorLookupTableTablesCount
		{
			get
			{
				return (_theObject.ColorLookupTableTables).Length;
			}
			set
			{
				_theObject.ColorLookupTableTables = new byte[value];
			}
		}

		RalteRex.IByteIndexProperty FendeVio.IIccLookupTable8.InputTables
		{
			get
			{
				if (_theObject.InputTables == null)
				{
					return null;
				}

				return new ByteIndexProperty(_theObject.InputTables);
			}
		}

		int FendeVio.IIccLookupTable8.InputTablesCount
		{
			get
			{
				return (_theObject.InputTables).Length;
			}
			set
			{
				_theObject.InputTables = new byte[value];
			}
		}

		/// <summary>
		/// E22 down to E00 pass straight through to the held table; Ctor takes the same nine in the
		/// order e00 to e02, e10 to e12, then e20 to e22.
		/// </summary>
		int FendeVio.IIccLookupTable8.E22
		{
			get
			{ return _theObject.E22; }
			set
			{ _theObject.E22 = value; }
		}

		int FendeVio.IIccLookupTable8.E21
		{
			get
			{ return _theObject.E21; }
			set
			{ _theObject.E21 = value; }
		}

		int FendeVio.IIccLookupTable8.E20
		{
			get
			{ return _theObject.E20; }
			set
			{ _theObject.E20 = value; }
		}

		int FendeVio.IIccLookupTable8.E12
		{
			get
			{ return _theObject.E12; }
			set
			{ _theObject.E12 = value; }
		}

		int FendeVio.IIccLookupTable8.E11
		{
			get
			{ return _theObject.E11; }
			set
			{ _theObject.E11 = value; }
		}

		int FendeVio.IIccLookupTable8.E10
		{
			get
			{ return _theObject.E10; }
			set
			{ _theObject.E10 = value; }
		}

		int FendeVio.IIccLookupTable8.E02
		{
			get
			{ return _theObject.E02; }
			set
			{ _theObject.E02 = value; }
		}

		int FendeVio.IIccLookupTable8.E01
		{
			get
			{ return _theObject.E01; }
			set
			{ _theObject.E01 = value; }
		}

		int FendeVio.IIccLookupTable8.E00
		{
			get
			{ return _theObject.E00; }
			set
			{ _theObject.E00 = value; }
		}

		/// <summary>
		/// Only a getter exists and Ctor has no argument for it, so Pad cannot be changed through
		/// this wrapper.
		/// </summary>
		byte FendeVio.IIccLookupTable8.Pad
		{
			get
			{
				return _theObject.Pad;
			}
		}

		/// <summary>
		/// Changing a point or channel count here leaves the array lengths as they are; those are
		/// set separately through the count properties.
		/// </summary>
		int FendeVio.IIccLookupTable8.ColorLookupTablePoints
		{
			get
			{ return _theObject.ColorLookupTablePoints; }
			set
			{ _theObject.ColorLookupTablePoints = value; }
		}

		int FendeVio.IIccLookupTable8.OutputChannels
		{
			get
			{ return _theObject.OutputChannels; }
			set
			{ _theObject.OutputChannels = value; }
		}

		int FendeVio.IIccLookupTable8.InputChannels
		{
			get
			{ return _theObject.InputChannels; }
			set
			{ _theObject.InputChannels = value; }
		}

		/// <summary>
		/// Each read wraps the library's Empty table in a new wrapper; this instance is not
		/// changed.
		/// </summary>
		FendeVio.IccLookupTable8 FendeVio.IIccLookupTable8.Empty
		{
			get
			{
				return new FendeVio.IccLookupTable8(Leadtools.ColorConversion.IccLookupTable8.Empty);
			}
		}

		/// <summary>
		/// Explicit interface member, so it is reached only through the interface, not by ToString
		/// on the class.
		/// </summary>
		string FendeVio.IIccLookupTable8.ToString()
		{
			return _theObject.ToString();
		}

		#endregion
	}
}
