/*
 * Exposes the library's 16-bit ICC lookup table to COM clients through a wrapper that holds one
 * library table and passes its properties through. The input, colour lookup and output arrays are
 * each handled in two steps. A count property swaps in a new zeroed array of that length, and the
 * matching index property wraps the array for element access. Ctor then rebuilds the library table
 * from its scalar arguments plus whatever arrays the table holds at that moment, so the order is
 * counts, elements, then Ctor.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccLookupTable16" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510B7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.LkupTbl16")]
	public class IccLookupTable16 : RalteRex.ObjectSafety, FendeVio.IIccLookupTable16
	{
		#region Private variables/Properties

		/// <summary>
		/// Wrapped library lookup table; the public constructor starts it from the library's Empty
		/// table, so Ctor and the count properties work on a new wrapper.
		/// </summary>
		private Leadtools.ColorConversion.IccLookupTable16 _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccLookupTable16()
		{
			_theObject = Leadtools.ColorConversion.IccLookupTable16.Empty;
		}
		/// <summary>
		/// Lets other code in this assembly, such as Empty and the tag type's LookupTable16 getter,
		/// wrap a library table it already has; an object of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		internal IccLookupTable16(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccLookupTable16)theObject;
		}

		#endregion



		#region Public/Internal methods

		/// <summary>
		/// Hands the library table out as a plain object so the tag type wrapper can cast it back
		/// and pass it to the library; only this assembly can replace it.
		/// </summary>
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccLookupTable16)value;
			}
		}
		#endregion

		#region ILeadtoolslookuptable16 Members

		/// <summary>
		/// Rebuilds the table from the given scalars but reuses the current input, colour lookup
		/// and output arrays, so set their counts and fill them first; toolkit errors are turned
		/// into ArgumentException by the catch.
		/// </summary>
		void FendeVio.IIccLookupTable16.Ctor(int inputChannels, int outputChannels, int colorLookupTablePoints, int e00, int e01, int e02, int e10, int e11, int e12, int e20, int e21, int e22)
		{
			try
			{
				// The three arrays are read from the old table before the field is overwritten, so
				// the arrays last set through the count properties are the ones passed to the new
				// table's constructor.
				_theObject = new Leadtools.ColorConversion.IccLookupTable16(inputChannels, outputChannels, colorLookupTablePoints, e00, e01, e02, e10, e11, e12, e20, e21, e22, _theObject.InputTables, _theObject.ColorLookupTableTables, _theObject.OutputTables);
			}
			catch (Exception ex)
			{
				// Avoid leaking OLE exceptions
				throw new ArgumentException(ex.Message);
			}

		}

		RalteRex.IInt32IndexProperty FendeVio.IIccLookupTable16.OutputTables
		{
			get
			{
				try
				{
					// The wrapper is built around the array held right now; after
					// OutputTablesCount is set again, fetch a new wrapper to reach the new array.
					return new Int32IndexProperty(_theObject.OutputTables);
				}
				catch (Exception ex)
				{
					// Avoid leaking OLE exceptions
					throw new ArgumentException(ex.Message);
				}
			}
		}

		/// <summary>
		/// Reads Length directly, so a table without an output array throws NullReferenceException
		/// here instead of giving 0.
		/// </summary>
		int FendeVio.IIccLookupTable16.OutputTablesCount
		{
			get
			{
				return (_theObject.OutputTables).Length;
			}
			set
			{
				int tableOutPuts = value;
				// Replaces rather than resizes: old entries are dropped and the new array is all
				// zeros, e.g. setting 4 gives four zero entries; a negative value makes the array
				// creation throw OverflowException.
				_theObject.OutputTables = new ushort[tableOutPuts];
			}
		}

		RalteRex.IInt32IndexProperty FendeVio.IIccLookupTable16.ColorLookupTableTables
		{
			get
			{
				try
				{
					return new Int32IndexProperty(_theObject.ColorLookupTableTables);
				}
				catch (Exception ex)
				{			// Avoid leaking OLE exceptions
					throw new ArgumentException(ex.Message);
				}
			}
		}

		int FendeVio.IIccLookupTable16.ColorLookupTableTablesCount
		{
			get
			{
				return (_theObject.ColorLookupTableTables).Length;
			}
			set
			{
				_theObject.ColorLookupTableTables = new ushort[value];
			}
		}

		RalteRex.IInt32IndexProperty FendeVio.IIccLookupTable16.InputTables
		{
			get
			{
				try
				{
					return new Int32IndexProperty(_theObject.InputTables);
				}
				catch (Exception ex)
				{
					// Avoid leaking OLE exceptions
					throw new ArgumentException(ex.Message);
				}
			}
		}

		int FendeVio.IIccLookupTable16.InputTablesCount
		{
			get
			{
				return (_theObject.InputTables).Length;
			}
			set
			{
				int tableInputs = value;
				Leadtools.ColorConversion.IccLookupTable16 lutResult = _theObject;
				lutResult.InputTables = new ushort[tableInputs];
			}
		}

		/// <summary>
		/// E22 down to E00 are nine plain pass-through values on the held table; Ctor takes the
		/// same nine in the order e00, e01, e02, e10, e11, e12, e20, e21, e22.
		/// </summary>
		int FendeVio.IIccLookupTable16.E22
		{
			get
			{ return _theObject.E22; }
			set
			{ _theObject.E22 = value; }
		}

		int FendeVio.IIccLookupTable16.E21
		{
			get
			{ return _theObject.E21; }
			set
			{ _theObject.E21 = value; }
		}

		int FendeVio.IIccLookupTable16.E20
		{
			get
			{ return _theObject.E20; }
			set
			{ _theObject.E20 = value; }
		}

		int FendeVio.IIccLookupTable16.E12
		{
			get
			{ return _theObject.E12; }
			set
			{ _theObject.E12 = value; }
		}

		int FendeVio.IIccLookupTable16.E11
		{
			get
			{ return _theObject.E11; }
			set
			{ _theObject.E11 = value; }
		}

		int FendeVio.IIccLookupTable16.E10
		{
			get
			{ return _theObject.E10; }
			set
			{ _theObject.E10 = value; }
		}

		int FendeVio.IIccLookupTable16.E02
		{
			get
			{ return _theObject.E02; }
			set
			{ _theObject.E02 = value; }
		}

		int FendeVio.IIccLookupTable16.E01
		{
			get
			{ return _theObject.E01; }
			set
			{ _theObject.E01 = value; }
		}

		int FendeVio.IIccLookupTable16.E00
		{
			get
			{ return _theObject.E00; }
			set
			{ _theObject.E00 = value; }
		}

		/// <summary>
		/// Read-only here, and Ctor has no argument for it, so this wrapper gives no way to change
		/// Pad.
		/// </summary>
		byte FendeVio.IIccLookupTable16.Pad
		{
			get
			{
				return _theObject.Pad;
			}
		}

		/// <summary>
		/// Setting this or the channel counts changes only the scalar; the array lengths set
		/// through the count properties are not adjusted to match.
		/// </summary>
		int FendeVio.IIccLookupTable16.ColorLookupTablePoints
		{
			get
			{ return _theObject.ColorLookupTablePoints; }
			set
			{ _theObject.ColorLookupTablePoints = value; }
		}

		int FendeVio.IIccLookupTable16.OutputChannels
		{
			get
			{ return _theObject.OutputChannels; }
			set
			{ _theObject.OutputChannels = value; }
		}

		int FendeVio.IIccLookupTable16.InputChannels
		{
			get
			{ return _theObject.InputChannels; }
			set
			{ _theObject.InputChannels = value; }
		}

		/// <summary>
		/// Builds a new wrapper around the library's Empty table on each read and leaves this
		/// instance untouched.
		/// </summary>
		FendeVio.IccLookupTable16 FendeVio.IIccLookupTable16.Empty
		{
			get
			{
				return new FendeVio.IccLookupTable16(Leadtools.ColorConversion.IccLookupTable16.Empty);
			}
		}

		/// <summary>
		/// An explicit interface member, so only calls through the interface reach it; ToString
		/// called on the class itself does not come here.
		/// </summary>
		string FendeVio.IIccLookupTable16.ToString()
		{
			return _theObject.ToString();

		}

		#endregion
	}
}
