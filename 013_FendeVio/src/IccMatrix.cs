/*
 * Wraps a Leadtools ICC matrix for COM, with its int elements exposed through an index property.
 * ElementCount resizes the element array to zeros. Ctor rebuilds the library matrix from the
 * current elements.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.mtrx")]
	public class IccMatrix : ObjectSafety, IIccMatrix
	{
		#region Private properties and variables

		Leadtools.ColorConversion.IccMatrix _theObject;

		#endregion

		#region Public constructors
		
		public IccMatrix()
		{
			// Starts with an empty element array, so ElementCount reads 0 until resized.
			_theObject = new Leadtools.ColorConversion.IccMatrix(new int[0]);
		}

		#endregion

		#region Internal constructors

		internal IccMatrix(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccMatrix)theObject;
		}

		#endregion

		#region Public properties

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccMatrix)value;
			}
		}
		
		#endregion
		
		#region IIccMatrix Members

		void IIccMatrix.Ctor()
		{
			try
			{
				// Falls back to an empty array if no matrix is wrapped. Library failures are
				// rethrown as an ArgumentException carrying only the message.
				_theObject = new Leadtools.ColorConversion.IccMatrix(_theObject != null ? _theObject.Element : new int[0]);
			}
			catch(Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		IInt32IndexProperty IIccMatrix.Element
		{
			get
			{
				return new Int32IndexProperty(_theObject.Element);
			}
		}

		int IIccMatrix.ElementCount
		{
			get
			{
				return _theObject.Element.Length;
			}
			set
			{
				// Discards existing elements. For example, 9 yields nine zeros, and a negative
				// count throws OverflowException.
				_theObject.Element = new int[value];
			}
		}

		IccMatrix IIccMatrix.Empty
		{
			get
			{
				return new IccMatrix(Leadtools.ColorConversion.IccMatrix.Empty);
			}
		}

		string IIccMatrix.ToString()
		{
			return _theObject.ToString();
		}


		#endregion
	}
}
