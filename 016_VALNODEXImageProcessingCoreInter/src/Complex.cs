using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;


namespace VALNODEXImageProcessingCoreInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651177-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.Complex")]
    public class Complex : ObjectSafety, IComplex
	{
		private Leadtools.ImageProcessing.Core.Complex _theObject;

		public Complex()
		{
		}

		internal Complex(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.Complex)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.Complex)(value);
			}
		}

		void IComplex.Ctor(double r, double i)
		{
			_theObject = new Leadtools.ImageProcessing.Core.Complex(r,  i);
		}

		double IComplex.I
		{
			get
			{
				return _theObject.I;
			}

			set
			{
				_theObject.I = value;
			}
		}

		double IComplex.R
		{
			get
			{
				return _theObject.R;
			}

			set
			{
				_theObject.R = value;
			}
		}

		Complex IComplex.Empty
		{
			get
			{
				// Each read builds a new wrapper around the library's Empty value, so two reads
				// never return the same COM object.
				return new Complex(Leadtools.ImageProcessing.Core.Complex.Empty);
			}
		}

		string IComplex.ToString()
		{
			return _theObject.ToString();
		}
	}

}
