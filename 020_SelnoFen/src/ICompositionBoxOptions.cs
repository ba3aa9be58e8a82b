using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// The interface ICompositionBoxOptions includes properties used for setting standard options.
	/// </summary>

	[ComVisible(true), 
	Guid("0165039E-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICompositionBoxOptions
	{
		#region Properties

		/// <summary>
		/// Width and Height are kept as int, while Loop is a single byte.
		/// </summary>
		[DispId(1)]
		byte Loop { get; set;}
		//Property

		[DispId(2)]
		int Width { get; set;}
		//Property

		[DispId(3)]
		int Height { get; set;}
		//Property

		[DispId(4)]
		CompositionBoxOptions Empty { get; }
		//Property

		#endregion //Properties
		
	}//ICompositionBoxOptions interface
}
