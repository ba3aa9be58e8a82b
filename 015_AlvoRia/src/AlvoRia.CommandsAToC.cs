/*
 * Exposes a set of image color-processing commands to COM clients by wrapping each library command
 * object in a COM-visible class with a fixed class id and ProgId. Each wrapper holds one library
 * instance in _theObject. That instance comes from the public parameterless constructor or is
 * handed in through the internal constructor, and every property reads or writes straight through
 * to it. Enum values are cast by number between the wrapper's enum types and the library's.
 * Because COM creates objects only through the parameterless constructor, the Ctor methods stand
 * in for the library's parameterised constructors: each builds a new library instance and replaces
 * the old one. The RasterCommand property hands the wrapped object to a generic command wrapper,
 * and the factor and data classes are unwrapped through TheObject when they are passed into other
 * commands.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;
using RalteRex;
namespace AlvoRia
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651120-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.AdaptContCmd")]
	[ComVisible(true)]
	public class AdaptiveContrastCommand : ObjectSafety, IAdaptiveContrastCommand
	{
		/// <summary>
		/// The one library instance that every member reads and writes; it is null only if the
		/// internal constructor or the TheObject setter was given null, and then every other member
		/// throws NullReferenceException.
		/// </summary>
		private Leadtools.ImageProcessing.Color.AdaptiveContrastCommand _theObject;

		public AdaptiveContrastCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.AdaptiveContrastCommand();
		}

		/// <summary>
		/// Wraps an existing library object of the exact wrapped type; any other type throws
		/// InvalidCastException, while null passes the cast and is stored as is.
		/// </summary>
		internal AdaptiveContrastCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.AdaptiveContrastCommand)theObject;
		}

		/// <summary>
		/// Exposes the wrapped library object untyped so other wrappers can unwrap it, and
		/// RasterCommand passes this value rather than the field, so an override of this virtual
		/// getter changes what that property wraps; only this assembly can call the setter.
		/// </summary>
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.AdaptiveContrastCommand)value;
			}
		}

		/// <summary>
		/// Builds a new library instance from the three arguments and drops the old one, so values
		/// set through the properties before this call are lost; call it first, then adjust
		/// properties.
		/// </summary>
		void IAdaptiveContrastCommand.Ctor(Int32 dimension, Int32 amount, AdaptiveContrastCommandType type)
		{
			// The enum is converted by its numeric value with no range check, so a value with no
			// matching library member is passed on unchanged.
			_theObject = new Leadtools.ImageProcessing.Color.AdaptiveContrastCommand(dimension, amount, (Leadtools.ImageProcessing.Color.AdaptiveContrastCommandType)type);
		}

		AdaptiveContrastCommandType IAdaptiveContrastCommand.Type
		{
			get
			{
				return (AdaptiveContrastCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.AdaptiveContrastCommandType)value;
			}
		}

		/// <summary>
		/// Reads and writes the library's amount directly; any range checking is left to the
		/// library setter.
		/// </summary>
		Int32 IAdaptiveContrastCommand.Amount
		{
			get
			{
				return (Int32)_theObject.Amount;
			}
			set
			{
				_theObject.Amount = value;
			}
		}

		Int32 IAdaptiveContrastCommand.Dimension
		{
			get
			{
				return (Int32)_theObject.Dimension;
			}
			set
			{
				_theObject.Dimension = value;
			}
		}

		/// <summary>
		/// As an explicit interface implementation this does not override Object.ToString, so only
		/// calls made through the interface return the library object's text.
		/// </summary>
		String IAdaptiveContrastCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Builds a new command wrapper on each read around the value TheObject returns at that
		/// moment.
		/// </summary>
		FendeNo.IRasterCommand IAdaptiveContrastCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Wraps the library add command; clients choose only the type and can read, but never assign,
	/// the destination image.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651121-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.AddCmd")]
	[ComVisible(true)]
	public class AddCommand : ObjectSafety, IAddCommand
	{
		private Leadtools.ImageProcessing.Color.AddCommand _theObject;

		public AddCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.AddCommand();
		}

		internal AddCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.AddCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.AddCommand)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped command with one of the given type; the type is the only value this
		/// interface lets a client set, so no client setting is lost.
		/// </summary>
		void IAddCommand.Ctor(AddCommandType type)
		{
			_theObject = new Leadtools.ImageProcessing.Color.AddCommand((Leadtools.ImageProcessing.Color.AddCommandType)type);
		}

		/// <summary>
		/// Returns null when the library holds no destination image instead of wrapping a null, and
		/// otherwise a new RalteRex.RasterImage on each read, so two reads give two distinct
		/// wrapper objects.
		/// </summary>
		RalteRex.RasterImage IAddCommand.DestinationImage
		{
			get
			{
				if(_theObject.DestinationImage == null)
					return null;
				return new RalteRex.RasterImage(_theObject.DestinationImage);
			}
		}

		AddCommandType IAddCommand.Type
		{
			get
			{
				return (AddCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.AddCommandType)value;
			}
		}

		String IAddCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IAddCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Combines a type with an integer factor array that clients size through FactorCount and fill
	/// through the index property returned by Factor.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651122-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.AddWeightCmd")]
	[ComVisible(true)]
	public class AddWeightedCommand : ObjectSafety, IAddWeightedCommand
	{
		private Leadtools.ImageProcessing.Color.AddWeightedCommand _theObject;

		public AddWeightedCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.AddWeightedCommand();
		}

		internal AddWeightedCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.AddWeightedCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.AddWeightedCommand)value;
			}
		}

		/// <summary>
		/// Passes the current factor array into the new instance, so factors set before this call
		/// survive; the argument is read from the old instance before the field is overwritten, as
		/// C# evaluates the right side first.
		/// </summary>
		void IAddWeightedCommand.Ctor(AddWeightedCommandType type)
		{
			_theObject = new Leadtools.ImageProcessing.Color.AddWeightedCommand((Leadtools.ImageProcessing.Color.AddWeightedCommandType)type, _theObject.Factor);
		}

		RalteRex.RasterImage IAddWeightedCommand.DestinationImage
		{
			get
			{
				if(_theObject.DestinationImage == null)
					return null;
				return new RalteRex.RasterImage(_theObject.DestinationImage);
			}
		}

		AddWeightedCommandType IAddWeightedCommand.Type
		{
			get
			{
				return (AddWeightedCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.AddWeightedCommandType)value;
			}
		}

		/// <summary>
		/// Wraps the current factor array in a new index property on each read; an
		/// ArgumentException raised there is rethrown as a new ArgumentException carrying only the
		/// message, so the original stack trace, inner exception and parameter name do not reach
		/// the COM caller.
		/// </summary>
		IInt32IndexProperty IAddWeightedCommand.Factor
		{
			get
			{
				try
				{
					return new Int32IndexProperty(_theObject.Factor);
				}
				catch(System.ArgumentException ae)
				{
					throw new System.ArgumentException(ae.Message);
				}
			}
		}

		/// <summary>
		/// Reports the length of the current factor array, with the same message-only exception
		/// translation as Factor.
		/// </summary>
		Int32 IAddWeightedCommand.FactorCount
		{
			get
			{
				try
				{
					return _theObject.Factor.Length;
				}
				catch(System.ArgumentException ae)
				{
					throw new System.ArgumentException(ae.Message);
				}
			}
			// Replaces the factor array with a new array of the given length whose elements are
			// all zero, so existing factors are discarded rather than resized; for example,
			// setting 3 after factors [5, 7] leaves [0, 0, 0]. A negative count makes the
			// allocation throw OverflowException, which this catch does not translate.
			set
			{
				try
				{
					_theObject.Factor = new Int32[value];
				}
				catch(System.ArgumentException ae)
				{
					throw new System.ArgumentException(ae.Message);
				}
			}
		}

		String IAddWeightedCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IAddWeightedCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Wraps the library tint command, whose whole state is the two angles exposed below.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651123-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.AdjustTintCmd")]
	[ComVisible(true)]
	public class AdjustTintCommand : ObjectSafety, IAdjustTintCommand
	{
		private Leadtools.ImageProcessing.Color.AdjustTintCommand _theObject;

		public AdjustTintCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.AdjustTintCommand();
		}

		internal AdjustTintCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.AdjustTintCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.AdjustTintCommand)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped command with one built from both angles, so no earlier setting
		/// remains.
		/// </summary>
		void IAdjustTintCommand.Ctor(Int32 angleA, Int32 angleB)
		{
			_theObject = new Leadtools.ImageProcessing.Color.AdjustTintCommand(angleA, angleB);
		}

		Int32 IAdjustTintCommand.AngleB
		{
			get
			{
				return (Int32)_theObject.AngleB;
			}
			set
			{
				_theObject.AngleB = value;
			}
		}

		Int32 IAdjustTintCommand.AngleA
		{
			get
			{
				return (Int32)_theObject.AngleA;
			}
			set
			{
				_theObject.AngleA = value;
			}
		}

		String IAdjustTintCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IAdjustTintCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Wraps the library mathematical-logic command, configured by an integer factor and a flags
	/// value.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651124-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.ApplyMathLogo")]
	[ComVisible(true)]
	public class ApplyMathematicalLogicCommand : ObjectSafety, IApplyMathematicalLogicCommand
	{
		private Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommand _theObject;

		public ApplyMathematicalLogicCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommand();
		}

		internal ApplyMathematicalLogicCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommand)value;
			}
		}

		/// <summary>
		/// The flags are cast by numeric value, so combined bits pass through unchanged, with no
		/// check that each bit is a known member.
		/// </summary>
		void IApplyMathematicalLogicCommand.Ctor(Int32 factor, ApplyMathematicalLogicCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommand(factor, (Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommandFlags)flags);
		}

		ApplyMathematicalLogicCommandFlags IApplyMathematicalLogicCommand.Flags
		{
			get
			{
				return (ApplyMathematicalLogicCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Color.ApplyMathematicalLogicCommandFlags)value;
			}
		}

		/// <summary>
		/// Reads and writes the library factor directly; how the factor combines with the flags is
		/// decided by the library.
		/// </summary>
		Int32 IApplyMathematicalLogicCommand.Factor
		{
			get
			{
				return (Int32)_theObject.Factor;
			}
			set
			{
				_theObject.Factor = value;
			}
		}

		String IApplyMathematicalLogicCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IApplyMathematicalLogicCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Has no Ctor and no settable property, so the command runs with whatever the library's
	/// parameterless constructor sets up; only ToString and RasterCommand are exposed.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651125-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.AutoBinaryCmd")]
	[ComVisible(true)]
	public class AutoBinaryCommand : ObjectSafety, IAutoBinaryCommand
	{
		private Leadtools.ImageProcessing.Color.AutoBinaryCommand _theObject;

		public AutoBinaryCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.AutoBinaryCommand();
		}

		internal AutoBinaryCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.AutoBinaryCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.AutoBinaryCommand)value;
			}
		}

		String IAutoBinaryCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IAutoBinaryCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Attributes are listed in one bracket here, with a trailing comma that C# accepts; they have
	/// the same effect as the separate brackets used on the other classes.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), 
	Guid("01651126-B1BA-11CE-ABC6-F5B2E79D9E3F"), 
	ProgId("VALNODEXImgProcClr.AutoClrLevelCmd"),
	ComVisible(true),
	]
	public class AutoColorLevelCommand : ObjectSafety, IAutoColorLevelCommand
	{
		private Leadtools.ImageProcessing.Color.AutoColorLevelCommand _theObject;

		public AutoColorLevelCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.AutoColorLevelCommand();
		}

		internal AutoColorLevelCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.AutoColorLevelCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.AutoColorLevelCommand)value;
			}
		}

		/// <summary>
		/// Builds a new instance with explicit black and white clip values plus type and flag,
		/// dropping all earlier settings.
		/// </summary>
		void IAutoColorLevelCommand.Ctor(Int32 blackClip, Int32 whiteClip, AutoColorLevelCommandType type, AutoColorLevelCommandFlags flag)
		{
			_theObject = new Leadtools.ImageProcessing.Color.AutoColorLevelCommand(blackClip, whiteClip, (Leadtools.ImageProcessing.Color.AutoColorLevelCommandType)type, (Leadtools.ImageProcessing.Color.AutoColorLevelCommandFlags)flag);
		}

		/// <summary>
		/// Takes no clip values, so the library's two-argument constructor decides them; clip
		/// values set before this call are lost.
		/// </summary>
		void IAutoColorLevelCommand.Ctor(AutoColorLevelCommandType type, AutoColorLevelCommandFlags flag)
		{
			_theObject = new Leadtools.ImageProcessing.Color.AutoColorLevelCommand((Leadtools.ImageProcessing.Color.AutoColorLevelCommandType)type, (Leadtools.ImageProcessing.Color.AutoColorLevelCommandFlags)flag);
		}

		Int32 IAutoColorLevelCommand.WhiteClip
		{
			get
			{
				return (Int32)_theObject.WhiteClip;
			}
			set
			{
				_theObject.WhiteClip = value;
			}
		}

		Int32 IAutoColorLevelCommand.BlackClip
		{
			get
			{
				return (Int32)_theObject.BlackClip;
			}
			set
			{
				_theObject.BlackClip = value;
			}
		}

		/// <summary>
		/// Flag and Type are cast by numeric value in both directions, so a round trip returns the
		/// same number even for a value with no named member.
		/// </summary>
		AutoColorLevelCommandFlags IAutoColorLevelCommand.Flag
		{
			get
			{
				return (AutoColorLevelCommandFlags)_theObject.Flag;
			}
			set
			{
				_theObject.Flag = (Leadtools.ImageProcessing.Color.AutoColorLevelCommandFlags)value;
			}
		}

		AutoColorLevelCommandType IAutoColorLevelCommand.Type
		{
			get
			{
				return (AutoColorLevelCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.AutoColorLevelCommandType)value;
			}
		}

		/// <summary>
		/// Each channel's level data is read-only here and is wrapped in a new
		/// ColorLevelCommandData on every read; Green, Red and Master below follow the same
		/// pattern.
		/// </summary>
		ColorLevelCommandData IAutoColorLevelCommand.Blue
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Blue);
			}
		}

		ColorLevelCommandData IAutoColorLevelCommand.Green
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Green);
			}
		}

		ColorLevelCommandData IAutoColorLevelCommand.Red
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Red);
			}
		}

		ColorLevelCommandData IAutoColorLevelCommand.Master
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Master);
			}
		}

		String IAutoColorLevelCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IAutoColorLevelCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Not a command itself and so has no RasterCommand; instances are passed into
	/// BalanceColorsCommand, which unwraps them through TheObject.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651127-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.BalanceClrCmdFact")]
	[ComVisible(true)]
	public class BalanceColorCommandFactor : ObjectSafety, IBalanceColorCommandFactor
	{
		private Leadtools.ImageProcessing.Color.BalanceColorCommandFactor _theObject;

		public BalanceColorCommandFactor()
		{
			_theObject = new Leadtools.ImageProcessing.Color.BalanceColorCommandFactor();
		}

		internal BalanceColorCommandFactor(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped factor with one built from the three weights, so weights set
		/// earlier are lost.
		/// </summary>
		void IBalanceColorCommandFactor.Ctor(Double toRed, Double toGreen, Double toBlue)
		{
			_theObject = new Leadtools.ImageProcessing.Color.BalanceColorCommandFactor((Double)toRed, (Double)toGreen, (Double)toBlue);
		}

		Double IBalanceColorCommandFactor.ToBlue
		{
			get
			{
				return _theObject.ToBlue;
			}
			set
			{
				_theObject.ToBlue = value;
			}
		}

		Double IBalanceColorCommandFactor.ToGreen
		{
			get
			{
				return _theObject.ToGreen;
			}
			set
			{
				_theObject.ToGreen = value;
			}
		}

		Double IBalanceColorCommandFactor.ToRed
		{
			get
			{
				return _theObject.ToRed;
			}
			set
			{
				_theObject.ToRed = value;
			}
		}

		/// <summary>
		/// Exposes a static library value through an instance property, because a COM interface
		/// cannot carry static members; each read returns a new wrapper around that library value.
		/// </summary>
		BalanceColorCommandFactor IBalanceColorCommandFactor.Default
		{
			get
			{
				return new BalanceColorCommandFactor(Leadtools.ImageProcessing.Color.BalanceColorCommandFactor.Default);
			}
		}

		/// <summary>
		/// Like Default, wraps the library's static Empty value in a new wrapper on each read.
		/// </summary>
		BalanceColorCommandFactor IBalanceColorCommandFactor.Empty
		{
			get
			{
				return new BalanceColorCommandFactor(Leadtools.ImageProcessing.Color.BalanceColorCommandFactor.Empty);
			}
		}
	}

	/// <summary>
	/// Wraps the library balance-colors command, which takes one factor object for each of the red,
	/// green and blue channels.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651128-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.BalanceClrsCmd")]
	[ComVisible(true)]
	public class BalanceColorsCommand : ObjectSafety, IBalanceColorsCommand
	{
		private Leadtools.ImageProcessing.Color.BalanceColorsCommand _theObject;

		public BalanceColorsCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.BalanceColorsCommand();
		}

		internal BalanceColorsCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.BalanceColorsCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.BalanceColorsCommand)value;
			}
		}

		/// <summary>
		/// Each factor argument is unwrapped to its library object through TheObject, and a null
		/// argument is passed on as null rather than dereferenced.
		/// </summary>
		void IBalanceColorsCommand.Ctor(BalanceColorCommandFactor redFactor, BalanceColorCommandFactor greenFactor, BalanceColorCommandFactor blueFactor)
		{
			_theObject = new Leadtools.ImageProcessing.Color.BalanceColorsCommand(redFactor == null ? null : (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)redFactor.TheObject, greenFactor == null ? null : (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)greenFactor.TheObject, blueFactor == null ? null : (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)blueFactor.TheObject);
		}

		/// <summary>
		/// Returns a new wrapper around the library's blue factor on each read; the setter unwraps
		/// the given wrapper, or stores null when given null.
		/// </summary>
		BalanceColorCommandFactor IBalanceColorsCommand.BlueFactor
		{
			get
			{
				return new BalanceColorCommandFactor(_theObject.BlueFactor);
			}
			set
			{
				_theObject.BlueFactor = value == null ? null : (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)value.TheObject;
			}
		}

		BalanceColorCommandFactor IBalanceColorsCommand.GreenFactor
		{
			get
			{
				return new BalanceColorCommandFactor(_theObject.GreenFactor);
			}
			set
			{
				_theObject.GreenFactor = value == null ? null : (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)value.TheObject;
			}
		}

		/// <summary>
		/// Returns null when the library holds no red factor; otherwise it wraps the factor the
		/// same way as the blue and green getters.
		/// </summary>
		BalanceColorCommandFactor IBalanceColorsCommand.RedFactor
		{
			get
			{
				if(_theObject.RedFactor == null)
					return null;
				return new BalanceColorCommandFactor(_theObject.RedFactor);
			}
			set
			{
				_theObject.RedFactor = value == null ? null : (Leadtools.ImageProcessing.Color.BalanceColorCommandFactor)value.TheObject;
			}
		}

		String IBalanceColorsCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IBalanceColorsCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Wraps the library contrast command, whose only setting is the integer contrast value.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651129-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.ChngContrastCmd")]
	[ComVisible(true)]
	public class ChangeContrastCommand : ObjectSafety, IChangeContrastCommand
	{
		private Leadtools.ImageProcessing.Color.ChangeContrastCommand _theObject;

		public ChangeContrastCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeContrastCommand();
		}

		internal ChangeContrastCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.ChangeContrastCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.ChangeContrastCommand)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped command with one built from the given contrast, so no earlier
		/// setting remains.
		/// </summary>
		void IChangeContrastCommand.Ctor(Int32 contrast)
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeContrastCommand(contrast);
		}

		Int32 IChangeContrastCommand.Contrast
		{
			get
			{
				return (Int32)_theObject.Contrast;
			}
			set
			{
				_theObject.Contrast = value;
			}
		}

		String IChangeContrastCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IChangeContrastCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Wraps the library hue command, whose only setting is the integer angle.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165112A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.ChngHueCmd")]
	[ComVisible(true)]
	public class ChangeHueCommand : ObjectSafety, IChangeHueCommand
	{
		private Leadtools.ImageProcessing.Color.ChangeHueCommand _theObject;

		public ChangeHueCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeHueCommand();
		}

		internal ChangeHueCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.ChangeHueCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.ChangeHueCommand)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped command with one built from the given angle.
		/// </summary>
		void IChangeHueCommand.Ctor(Int32 angle)
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeHueCommand(angle);
		}

		Int32 IChangeHueCommand.Angle
		{
			get
			{
				return (Int32)_theObject.Angle;
			}
			set
			{
				_theObject.Angle = value;
			}
		}

		String IChangeHueCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IChangeHueCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Holds one set of hue, saturation and intensity values together with outer and inner low and
	/// high bounds; such entries fill the Data array of ChangeHueSaturationIntensityCommand.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165112B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.ChngHueSatIntnstyCmdData")]
	[ComVisible(true)]
	public class ChangeHueSaturationIntensityCommandData : ObjectSafety, IChangeHueSaturationIntensityCommandData
	{
		private Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData _theObject;

		public ChangeHueSaturationIntensityCommandData()
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData();
		}

		internal ChangeHueSaturationIntensityCommandData(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped data with one built from all seven values in constructor order:
		/// hue, saturation, intensity, outer low, outer high, inner low, inner high.
		/// </summary>
		void IChangeHueSaturationIntensityCommandData.Ctor(Int32 hue, Int32 saturation, Int32 intensity, Int32 outerLow, Int32 outerHigh, Int32 innerLow, Int32 innerHigh)
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData(hue, saturation, intensity, outerLow, outerHigh, innerLow, innerHigh);
		}

		Int32 IChangeHueSaturationIntensityCommandData.InnerHigh
		{
			get
			{
				return (Int32)_theObject.InnerHigh;
			}
			set
			{
				_theObject.InnerHigh = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommandData.InnerLow
		{
			get
			{
				return (Int32)_theObject.InnerLow;
			}
			set
			{
				_theObject.InnerLow = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommandData.OuterHigh
		{
			get
			{
				return (Int32)_theObject.OuterHigh;
			}
			set
			{
				_theObject.OuterHigh = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommandData.OuterLow
		{
			get
			{
				return (Int32)_theObject.OuterLow;
			}
			set
			{
				_theObject.OuterLow = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommandData.Intensity
		{
			get
			{
				return (Int32)_theObject.Intensity;
			}
			set
			{
				_theObject.Intensity = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommandData.Saturation
		{
			get
			{
				return (Int32)_theObject.Saturation;
			}
			set
			{
				_theObject.Saturation = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommandData.Hue
		{
			get
			{
				return (Int32)_theObject.Hue;
			}
			set
			{
				_theObject.Hue = value;
			}
		}

		/// <summary>
		/// Static library defaults, reachable through any instance because COM interfaces have no
		/// static members; each read returns a new wrapper.
		/// </summary>
		ChangeHueSaturationIntensityCommandData IChangeHueSaturationIntensityCommandData.Default
		{
			get
			{
				return new ChangeHueSaturationIntensityCommandData(Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData.Default);
			}
		}

		ChangeHueSaturationIntensityCommandData IChangeHueSaturationIntensityCommandData.Empty
		{
			get
			{
				return new ChangeHueSaturationIntensityCommandData(Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData.Empty);
			}
		}
	}

	/// <summary>
	/// Combines top-level hue, saturation and intensity values with a Data array of per-range
	/// entries that clients size through DataCount and fill through the index property returned by
	/// Data.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165112C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.ChngHueSatIntnstyCmd")]
	[ComVisible(true)]
	public class ChangeHueSaturationIntensityCommand : ObjectSafety, IChangeHueSaturationIntensityCommand
	{
		private Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommand _theObject;

		public ChangeHueSaturationIntensityCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommand();
		}

		internal ChangeHueSaturationIntensityCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommand)value;
			}
		}

		/// <summary>
		/// Passes the current Data array into the new instance, so entries set before this call
		/// survive while the three top-level values are replaced.
		/// </summary>
		void IChangeHueSaturationIntensityCommand.Ctor(Int32 hue, Int32 saturation, Int32 intensity)
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommand(hue, saturation, intensity, _theObject.Data);
		}

		/// <summary>
		/// Wraps the current Data array in a new index property on each read; an ArgumentException
		/// is rethrown carrying only its message, dropping the original stack trace and inner
		/// exception.
		/// </summary>
		IChangeHueSaturationIntensityCommandDataIndexProperty IChangeHueSaturationIntensityCommand.Data
		{
			get
			{
				try
				{
					return new ChangeHueSaturationIntensityCommandDataIndexProperty(_theObject.Data);
				}
				catch(System.ArgumentException ae)
				{
					throw new System.ArgumentException(ae.Message);
				}
			}
		}

		Int32 IChangeHueSaturationIntensityCommand.DataCount
		{
			get
			{
				try
				{
					return _theObject.Data.Length;
				}
				catch(System.ArgumentException ae)
				{
					throw new System.ArgumentException(ae.Message);
				}
			}
			// Replaces Data with a new array of the given length that holds default elements, so
			// existing entries are discarded; for example, going from 2 entries to 4 leaves four
			// default entries, not the old two plus two new ones.
			set
			{
				try
				{
					_theObject.Data = new Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData[value];
				}
				catch(System.ArgumentException ae)
				{
					throw new System.ArgumentException(ae.Message);
				}
			}
		}

		/// <summary>
		/// These top-level values are passed to the library constructor separately from the Data
		/// entries and are read and written directly on the library command.
		/// </summary>
		Int32 IChangeHueSaturationIntensityCommand.Intensity
		{
			get
			{
				return (Int32)_theObject.Intensity;
			}
			set
			{
				_theObject.Intensity = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommand.Saturation
		{
			get
			{
				return (Int32)_theObject.Saturation;
			}
			set
			{
				_theObject.Saturation = value;
			}
		}

		Int32 IChangeHueSaturationIntensityCommand.Hue
		{
			get
			{
				return (Int32)_theObject.Hue;
			}
			set
			{
				_theObject.Hue = value;
			}
		}

		String IChangeHueSaturationIntensityCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IChangeHueSaturationIntensityCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}

	/// <summary>
	/// Wraps the library intensity command, whose only setting is the integer brightness.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165112D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.ChngIntnstyCmd")]
	[ComVisible(true)]
	public class ChangeIntensityCommand : ObjectSafety, IChangeIntensityCommand
	{
		private Leadtools.ImageProcessing.Color.ChangeIntensityCommand _theObject;

		public ChangeIntensityCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeIntensityCommand();
		}

		internal ChangeIntensityCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.ChangeIntensityCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.ChangeIntensityCommand)value;
			}
		}

		/// <summary>
		/// Replaces the wrapped command with one built from the given brightness, so no earlier
		/// setting remains.
		/// </summary>
		void IChangeIntensityCommand.Ctor(Int32 brightness)
		{
			_theObject = new Leadtools.ImageProcessing.Color.ChangeIntensityCommand(brightness);
		}

		Int32 IChangeIntensityCommand.Brightness
		{
			get
			{
				return (Int32)_theObject.Brightness;
			}
			set
			{
				_theObject.Brightness = value;
			}
		}

		String IChangeIntensityCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IChangeIntensityCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}
	}
}
