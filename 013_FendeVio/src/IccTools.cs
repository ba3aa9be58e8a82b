using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class contains toll functions
	/// </summary>
	[ComVisible(true)]
	[Guid("016510E7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.Tools")]
	public class IccTools : ObjectSafety, IIccTools
	{
		#region Member Variables

		private Leadtools.ColorConversion.IccTools _theObject;

		#endregion
		#region Constructors

		public IccTools()
		{
		}

		internal IccTools (object theObject)
		{
			// Cast throws for a wrong type. The static tool methods below do not use this field,
			// so they work on a default-constructed instance.
			_theObject = (Leadtools.ColorConversion.IccTools)theObject;
		}
	
		#endregion

		#region Public Methods
	
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.ColorConversion.IccTools)value; }
		}
	
		#region IIccTools Members

		/// <summary>
		/// This method creates tag from source tag (creates
		/// and returns tag type).
		/// </summary>
		/// <param name="sourceTagData">
		/// Defines source tag
		/// </param>
		/// <param name="tagTypeSignature">
		/// Tag type signature
		/// </param>
		/// <returns>
		/// Defines tag type (see
		/// <seealso cref="IccTagTypeBase"/>)
		/// </returns>
		IccTagTypeBase IIccTools.CreateTagType(IccTagTypeBase sourceTagData, int tagTypeSignature)
		{
            // A null source is passed as null; the result is always wrapped, even if the library
            // returns null.
            return new IccTagTypeBase(global::Leadtools.ColorConversion.IccTools.CreateTagType(sourceTagData == null ? null : (Leadtools.ColorConversion.IccTagTypeBase)sourceTagData.TheObject, tagTypeSignature));
		}

		/// <summary>
		/// Converts from AORGB double to AORGB 2b Fixed 2b
		/// </summary>
		/// <param name="number">
		/// double number
		/// </param>
		/// <returns>
		/// int number
		/// </returns>
		int IIccTools.FromDoubleTo2bFixed2bNumber(double number)
		{
			// Static library call; no state of this instance is read or changed.
			return global::Leadtools.ColorConversion.IccTools.FromDoubleTo2bFixed2bNumber(number);
		}

		/// <summary>
		/// Converts from AORGB 2b Fixed 2b to AORGB double
		/// </summary>
		/// <param name="number">
		/// AORGB 2b Fixed 2b
		/// </param>
		/// <returns>
		/// AORGB double number
		/// </returns>
		double IIccTools.From2bFixed2bNumberToDouble(int number)
		{
            // The int argument is handed to the library unchanged.
            return global::Leadtools.ColorConversion.IccTools.From2bFixed2bNumberToDouble(number);
		}
		
		/// <summary>
		/// Converts from AORGB double to AORGB U8 Fixed 8 number
		/// </summary>
		/// <param name="number">
		/// double
		/// </param>
		/// <returns>
		/// AORGB U8 Fixed 8 number
		/// </returns>
		int IIccTools.FromDoubleToU8Fixed8Number(double number)
		{
            return global::Leadtools.ColorConversion.IccTools.FromDoubleToU8Fixed8Number(number);
		}

		/// <summary>
		/// Converts from AORGB U8 Fixed 8 number to AORGB double
		/// </summary>
		/// <param name="number">
		/// U8 Fixed 8 number
		/// </param>
		/// <returns></returns>
		double IIccTools.FromU8Fixed8NumberToDouble(int number)
		{
            // Only the low 16 bits are kept by the unchecked ushort cast: 0x00010100 becomes
            // 0x0100, and -1 becomes 0xFFFF.
            return global::Leadtools.ColorConversion.IccTools.FromU8Fixed8NumberToDouble((ushort)number);
		}
		#endregion
	
		#endregion

	}
}
