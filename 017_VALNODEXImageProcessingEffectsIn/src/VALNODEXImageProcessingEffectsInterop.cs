/*
 * Exposes a set of Leadtools effect commands to COM clients. Each one is a ComVisible class that
 * forwards its interface members to a private Leadtools instance. Every command wrapper follows
 * the same path: the parameterless constructor creates a default Leadtools command, the
 * interface's Ctor method replaces it with one built from arguments, and the properties convert
 * enums, colors, points, rectangles and images between the RalteRex and Leadtools types.
 * RasterCommand then hands the wrapped object to FendeNo.RasterCommand. EffectsUtilities instead
 * keeps its own arrays between calls and passes them to static Leadtools helpers, so callers size
 * and fill those arrays through the count and index properties before calling the Get methods.
 */
using RalteRex;
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Leadtools;
using Leadtools.ImageProcessing.Effects;
using FendeNo;
namespace VALNODEXImageProcessingEffectsInterop
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so clients reach this
	/// object only through IEdgeDetectEffectCommand. The Guid is its COM class identifier and must
	/// stay fixed while registered clients depend on it.
	/// </summary>
	[ProgId("VALNODEXImgProcEffects.EdgeDtctEffectCmd")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("016511A5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class EdgeDetectEffectCommand:ObjectSafety, IEdgeDetectEffectCommand
	{

		/// <summary>
		/// Every member reads and writes this Leadtools command. Ctor replaces it rather than
		/// changing it, so property values set before Ctor are lost.
		/// </summary>
		private Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommand _theObject;
		/// <summary>
		/// COM activation calls this parameterless constructor, so the wrapper starts with a
		/// default Leadtools command and its properties work without calling Ctor first.
		/// </summary>
		public EdgeDetectEffectCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommand();
		}
		/// <summary>
		/// Wraps an existing command. The cast throws InvalidCastException if theObject is any
		/// other type, while a null passes through and leaves the wrapper holding null.
		/// </summary>
		internal EdgeDetectEffectCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommand)theObject;
		}
		/// <summary>
		/// Typed as object so the interop layer can pass the wrapped command on, as RasterCommand
		/// does below; the internal setter casts the same way the constructor does.
		/// </summary>
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommand)value;
			}   
		}
		#region IEdgeDetectEffectCommand Members

		/// <summary>
		/// Stands in for a parameterized constructor. For example, Ctor(2, 10, t) discards the
		/// current command and builds a new one from level 2, threshold 10 and the converted type.
		/// </summary>
		void IEdgeDetectEffectCommand.Ctor(int level, int threshold, EdgeDetectEffectCommandType type)
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommand(level  , threshold  , (Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommandType)type);
		}

		/// <summary>
		/// The enum casts convert by underlying number, so each interop enum value must equal its
		/// Leadtools counterpart. A cast does no range check, so an undefined number is passed on
		/// unchanged.
		/// </summary>
		EdgeDetectEffectCommandType IEdgeDetectEffectCommand.Type
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.EdgeDetectEffectCommandType)_theObject.Type;
			}

			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Effects.EdgeDetectEffectCommandType)value;
			}
		}

		int IEdgeDetectEffectCommand.Threshold
		{
			get
			{
				return _theObject.Threshold;
			}

			set
			{
				_theObject.Threshold = value;
			}
		}

		int IEdgeDetectEffectCommand.Level
		{
			get
			{
				return _theObject.Level;
			}

			set
			{
				_theObject.Level = value;
			}
		}

		/// <summary>
		/// Returns the wrapped command's text rather than this wrapper's type name.
		/// </summary>
		String IEdgeDetectEffectCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		/// <summary>
		/// Each read builds a new FendeNo.RasterCommand and hands it the object wrapped at that
		/// moment, so read it again after Ctor has replaced that object.
		/// </summary>
		FendeNo.IRasterCommand IEdgeDetectEffectCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Same wrapper pattern as EdgeDetectEffectCommand, around a Leadtools EdgeDetectorCommand that
	/// holds a threshold and a filter type.
	/// </summary>
	[ComVisible(true)]
	[Guid("016511A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcEffects.EdgeDtctorCmd")]
	public class EdgeDetectorCommand:ObjectSafety, IEdgeDetectorCommand
	{

		private Leadtools.ImageProcessing.Effects.EdgeDetectorCommand _theObject;
		public EdgeDetectorCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.EdgeDetectorCommand();
		}
		internal EdgeDetectorCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.EdgeDetectorCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.EdgeDetectorCommand)value;
			}   
		}
		#region IEdgeDetectorCommand Members

		/// <summary>
		/// Builds a new wrapped command, so any Threshold or Filter set earlier is discarded.
		/// </summary>
		void IEdgeDetectorCommand.Ctor(int threshold, EdgeDetectorCommandType filter)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.EdgeDetectorCommand(threshold  , (Leadtools.ImageProcessing.Effects.EdgeDetectorCommandType)filter);
		}

		/// <summary>
		/// Converted by enum number in both directions, with no range check.
		/// </summary>
		EdgeDetectorCommandType IEdgeDetectorCommand.Filter
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.EdgeDetectorCommandType)_theObject.Filter;
			}

			set
			{
				_theObject.Filter = (Leadtools.ImageProcessing.Effects.EdgeDetectorCommandType)value;
			}
		}

		int IEdgeDetectorCommand.Threshold
		{
			get
			{
				return _theObject.Threshold;
			}

			set
			{
				_theObject.Threshold = value;
			}
		}

		string IEdgeDetectorCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IEdgeDetectorCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools EdgeDetectStatisticalCommand, whose two colors are converted between
	/// RalteRex and Leadtools types on every read and write.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcEffects.EdgeDtctStatisticCmd")]
	[ComVisible(true)]
	[Guid("016511A7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class EdgeDetectStatisticalCommand:ObjectSafety, IEdgeDetectStatisticalCommand
	{

		private Leadtools.ImageProcessing.Effects.EdgeDetectStatisticalCommand _theObject;
		public EdgeDetectStatisticalCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.EdgeDetectStatisticalCommand();
		}
		internal EdgeDetectStatisticalCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.EdgeDetectStatisticalCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.EdgeDetectStatisticalCommand)value;
			}   
		}
		#region IEdgeDetectStatisticalCommand Members

		/// <summary>
		/// Both colors are unwrapped through TheObject and cast to Leadtools.RasterColor, so each
		/// must be a non-null RalteRex.RasterColor.
		/// </summary>
		void IEdgeDetectStatisticalCommand.Ctor(int dimension, int threshold, RalteRex.RasterColor edgeColor, RalteRex.RasterColor backGroundColor)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.EdgeDetectStatisticalCommand(dimension  , threshold  , (Leadtools.RasterColor)edgeColor.TheObject   , (Leadtools.RasterColor)backGroundColor.TheObject);
		}

		/// <summary>
		/// Each read builds a new RalteRex.RasterColor from the current value. The setter unwraps
		/// value.TheObject, so it needs a non-null value.
		/// </summary>
		RalteRex.RasterColor IEdgeDetectStatisticalCommand.BackGroundColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.BackGroundColor);
			}

			set
			{
				_theObject.BackGroundColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		/// <summary>
		/// Follows the same rules as BackGroundColor: a new wrapper on each read, and a non-null
		/// value on write.
		/// </summary>
		RalteRex.RasterColor IEdgeDetectStatisticalCommand.EdgeColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.EdgeColor);
			}

			set
			{
				_theObject.EdgeColor =  (Leadtools.RasterColor)value.TheObject;
			}
		}

		int IEdgeDetectStatisticalCommand.Threshold
		{
			get
			{
				return _theObject.Threshold;
			}

			set
			{
				_theObject.Threshold = value;
			}
		}

		int IEdgeDetectStatisticalCommand.Dimension
		{
			get
			{
				return _theObject.Dimension;
			}

			set
			{
				_theObject.Dimension = value;
			}
		}

		string IEdgeDetectStatisticalCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IEdgeDetectStatisticalCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Unlike the command wrappers, this class keeps working arrays between calls and forwards to
	/// static Leadtools.ImageProcessing.Effects.EffectsUtilities methods.
	/// </summary>
	[ComVisible(true)]
	[Guid("016511A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcEffects.EffectsUtil")]
	public class EffectsUtilities:ObjectSafety, IEffectsUtilities
	{

		/// <summary>
		/// Assigned only by the internal constructor or TheObject. The Get methods call static
		/// Leadtools methods and never read it, so the parameterless constructor leaves it null.
		/// </summary>
		private Leadtools.ImageProcessing.Effects.EffectsUtilities _theObject;
		/// <summary>
		/// Both arrays are passed to GetCurvePoints, and _userPoints is also passed to
		/// GetUserLookupTable. Each stays null until its count setter runs.
		/// </summary>
		private int[] _curve;
		private System.Drawing.Point[] _userPoints;
		/// <summary>
		/// _functionalLookupTable gets 256 entries on the first GetFunctionalLookupTable call
		/// unless FunctionalLookupTableCount sized it earlier. _userLookupTable is assigned only in
		/// GetUserLookupTable, so it is either null or 256 entries.
		/// </summary>
		private int[] _functionalLookupTable;
		private int[] _userLookupTable;

		/// <summary>
		/// Leaves every field null; the count setters and the Get methods allocate the arrays.
		/// </summary>
		public EffectsUtilities () : base ()
		{
			
		}
		internal EffectsUtilities (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.EffectsUtilities)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.EffectsUtilities)value;
			}   
		}
		#region IEffectsUtilities Members

		/// <summary>
		/// Passes the current _curve and _userPoints and returns the static method's int result.
		/// Set CurveCount and UserPointsCount and fill UserPoints first, because null fields are
		/// passed on as null.
		/// </summary>
		int IEffectsUtilities.GetCurvePoints(CurvePointsType type)
		{
			return Leadtools.ImageProcessing.Effects.EffectsUtilities.GetCurvePoints(_curve , _userPoints , (Leadtools.ImageProcessing.Effects.CurvePointsType)type);
		}

		/// <summary>
		/// Reuses whatever table is already held. For example, with no earlier
		/// FunctionalLookupTableCount the call allocates and fills 256 entries, while after
		/// FunctionalLookupTableCount = 1024 the existing 1024-entry array is passed instead. The
		/// filled table stays in the field for FunctionalLookupTable to return.
		/// </summary>
		void IEffectsUtilities.GetFunctionalLookupTable(int start, int end, int factor, FunctionalLookupTableFlags flags)
		{
			if (_functionalLookupTable == null)
				_functionalLookupTable = new int[256];
			Leadtools.ImageProcessing.Effects.EffectsUtilities.GetFunctionalLookupTable(_functionalLookupTable  , start  , end   , factor   , (Leadtools.ImageProcessing.Effects.FunctionalLookupTableFlags)flags);
		}

		/// <summary>
		/// Allocates 256 entries on first use and fills them from _userPoints. Because this is the
		/// only assignment of the field, UserLookupTableCount reads 0 before the first call and 256
		/// after it.
		/// </summary>
		int IEffectsUtilities.GetUserLookupTable()
		{
			if (_userLookupTable == null)
				_userLookupTable = new int[256];
			return Leadtools.ImageProcessing.Effects.EffectsUtilities.GetUserLookupTable(_userLookupTable  , _userPoints);
		}

		/// <summary>
		/// A null image or xForm is passed on as null instead of being unwrapped.
		/// </summary>
		int IEffectsUtilities.GetRegionPerimeterLength(RalteRex.RasterImage image, RalteRex.RasterRegionXForm xForm)
		{
			return Leadtools.ImageProcessing.Effects.EffectsUtilities.GetRegionPerimeterLength
				((image == null ? null : (Leadtools.RasterImage)image.TheObject)   , (xForm == null ? null : (Leadtools.RasterRegionXForm)xForm.TheObject));
		}
		/// <summary>
		/// Passes the current _curve reference, which may be null. A wrapper obtained before
		/// CurveCount is set again is not given the replacement array.
		/// </summary>
		IInt32IndexProperty IEffectsUtilities.Curve
		{
			get { return new Int32IndexProperty(_curve); }
		}

		/// <summary>
		/// A null curve counts as 0, so a count of 0 cannot tell an unsized curve from an empty
		/// one.
		/// </summary>
		int IEffectsUtilities.CurveCount
		{
			get 
			{ 
				try
				{
					return (_curve == null ? 0 : _curve.Length);
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}

			// Allocates a new zeroed array and drops the old values. For example, CurveCount = 0
			// gives an empty array, while CurveCount = -1 throws OverflowException, which the
			// ArgumentException catch does not intercept.
			set 
            {
				try
				{
					_curve = new int [value];
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
		}
		/// <summary>
		/// Returns null-backed until GetFunctionalLookupTable or FunctionalLookupTableCount has
		/// allocated the table.
		/// </summary>
		IInt32IndexProperty IEffectsUtilities.FunctionalLookupTable
		{
			get
			{ 
				try
				{
					return new Int32IndexProperty(_functionalLookupTable); 
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
		}

		int IEffectsUtilities.FunctionalLookupTableCount
		{
			get 
			{ 
				try
				{
					return (_functionalLookupTable == null ? 0 : _functionalLookupTable.Length);
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}

			// Sets the size that the next GetFunctionalLookupTable fills, because its null check
			// then skips the 256 default. A negative value throws OverflowException, as with
			// CurveCount.
			set
			{ 
				try
				{
					_functionalLookupTable = new int [value];
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
		}
		/// <summary>
		/// Null until the first GetUserLookupTable call. No count setter exists, so only that call
		/// decides the size.
		/// </summary>
		IInt32IndexProperty IEffectsUtilities.UserLookupTable
		{
			get 
			{ 
				try
				{
					return new Int32IndexProperty(_userLookupTable); 
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
		}
		int IEffectsUtilities.UserLookupTableCount
		{
			get
			{ 
				try
				{
					return (_userLookupTable == null ? 0 : _userLookupTable.Length);
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
		}
		/// <summary>
		/// Passes the current _userPoints, which is null until UserPointsCount is set. A wrapper
		/// obtained before a resize is not given the new array.
		/// </summary>
		IPointsIndexProperty IEffectsUtilities.UserPoints
		{
			get 
			{ 
				try
				{
					return new RalteRex.Points(_userPoints); 
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
		}
		int IEffectsUtilities.UserPointsCount
		{
			get
			{
				try
				{
					return (_userPoints == null ? 0 : _userPoints.Length);
				}
				catch (ArgumentException ta)
				{
					throw new System.ArgumentException(ta.Message);
				}
			}
			// Has no try block: a negative count throws OverflowException to the caller. Any
			// resize discards previously filled points, and later GetCurvePoints and
			// GetUserLookupTable calls use the new array.
			set 
			{
				_userPoints = new System.Drawing.Point[value];
			}
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools EmbossCommand with a direction and a depth.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcEffects.EmbossCmd")]
	[Guid("016511A9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public class EmbossCommand:ObjectSafety, IEmbossCommand
	{


		private Leadtools.ImageProcessing.Effects.EmbossCommand _theObject;
		public EmbossCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.EmbossCommand();
		}
		internal EmbossCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.EmbossCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.EmbossCommand)value;
			}   
		}
		#region IEmbossCommand Members

		/// <summary>
		/// Replaces the wrapped command, so Depth or Direction set earlier are discarded.
		/// </summary>
		void IEmbossCommand.Ctor(EmbossCommandDirection direction, int depth)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.EmbossCommand((Leadtools.ImageProcessing.Effects.EmbossCommandDirection)direction   , depth);
		}

		int IEmbossCommand.Depth
		{
			get
			{
				return this._theObject.Depth;
			}

			set
			{
				this._theObject.Depth = value;
			}
		}

		/// <summary>
		/// Converted by enum number both ways, with no range check.
		/// </summary>
		EmbossCommandDirection IEmbossCommand.Direction
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.EmbossCommandDirection)this._theObject.Direction;
			}

			set
			{
				this._theObject.Direction = (Leadtools.ImageProcessing.Effects.EmbossCommandDirection)value;
			}
		}

		string IEmbossCommand.ToString()
		{
			return this._theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IEmbossCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools ExtractMessageCommand; its start point is converted between RalteRex.Point
	/// and the Leadtools point type.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016511AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcEffects.ExtractMessageCmd")]
	public class ExtractMessageCommand:ObjectSafety, IExtractMessageCommand
	{


		private Leadtools.ImageProcessing.Effects.ExtractMessageCommand _theObject;
		public ExtractMessageCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.ExtractMessageCommand();
		}
		internal ExtractMessageCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.ExtractMessageCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.ExtractMessageCommand)value;
			}   
		}
		#region IExtractMessageCommand Members

		/// <summary>
		/// start is converted with ToPoint, and a new wrapped command replaces the old one along
		/// with its settings.
		/// </summary>
		void IExtractMessageCommand.Ctor(string password, string directory, RalteRex.Point start)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.ExtractMessageCommand(password  , directory  , start.ToPoint());
		}

		/// <summary>
		/// Read-only here; the value comes from the wrapped command, and this wrapper offers no way
		/// to set it.
		/// </summary>
		string IExtractMessageCommand.FileName
		{
			get { return _theObject.FileName; }
		}

		/// <summary>
		/// Each read builds a new RalteRex.Point with FromPoint, and each write converts through
		/// ToPoint.
		/// </summary>
		RalteRex.Point IExtractMessageCommand.Start
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.Start);
			}
			set
			{
				_theObject.Start = value.ToPoint();
			}
		}

		string IExtractMessageCommand.Directory
		{
			get
			{
				return _theObject.Directory;
			}
			set
			{
				_theObject.Directory = value;
			}
		}

		string IExtractMessageCommand.Password
		{
			get
			{
				return _theObject.Password;
			}
			set
			{
				_theObject.Password = value;
			}
		}

		/// <summary>
		/// Read-only here and taken straight from the wrapped command.
		/// </summary>
		string IExtractMessageCommand.Message
		{
			get { return _theObject.Message; }
		}

		string IExtractMessageCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IExtractMessageCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools FadedMaskCommand; its transparent color and mask image are converted to
	/// RalteRex wrappers on read.
	/// </summary>
	[Guid("016511AB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcEffects.FadedMaskCmd")]
	[ComVisible(true)]
	public class FadedMaskCommand:ObjectSafety, IFadedMaskCommand
	{


		private Leadtools.ImageProcessing.Effects.FadedMaskCommand _theObject;
		public FadedMaskCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.FadedMaskCommand();
		}
		internal FadedMaskCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.FadedMaskCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.FadedMaskCommand)value;
			}   
		}
		#region IFadedMaskCommand Members

		/// <summary>
		/// The seven arguments are passed in the same order. transparent is unwrapped through
		/// TheObject, so it must be non-null.
		/// </summary>
		void IFadedMaskCommand.Ctor(int length, int fadeRate, int stepSize, int inflate, FadedMaskCommandFlags flags, int maximumGray, RalteRex.RasterColor transparent)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.FadedMaskCommand(length  , fadeRate  , stepSize  , inflate  , (Leadtools.ImageProcessing.Effects.FadedMaskCommandFlags)flags  , maximumGray , (Leadtools.RasterColor)transparent.TheObject);
		}

		RalteRex.RasterColor IFadedMaskCommand.Transparent
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.Transparent);
			}

			set
			{
				_theObject.Transparent = (Leadtools.RasterColor) value.TheObject;
			}
		}

		int IFadedMaskCommand.MaximumGray
		{
			get
			{
				return _theObject.MaximumGray;
			}

			set
			{
				_theObject.MaximumGray = value;
			}
		}

		/// <summary>
		/// The cast keeps the integer value, so combined flag bits pass through unchanged in both
		/// directions.
		/// </summary>
		FadedMaskCommandFlags IFadedMaskCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.FadedMaskCommandFlags)_theObject.Flags;
			}

			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Effects.FadedMaskCommandFlags)value;
			}
		}

		int IFadedMaskCommand.Inflate
		{
			get
			{
				return _theObject.Inflate;
			}

			set
			{
				_theObject.Inflate = value;
			}
		}

		int IFadedMaskCommand.StepSize
		{
			get
			{
				return _theObject.StepSize;
			}

			set
			{
				_theObject.StepSize = value;
			}
		}

		int IFadedMaskCommand.FadeRate
		{
			get
			{
				return _theObject.FadeRate;
			}

			set
			{
				_theObject.FadeRate = value;
			}
		}

		int IFadedMaskCommand.Length
		{
			get
			{
				return _theObject.Length;
			}

			set
			{
				_theObject.Length = value;
			}
		}

		/// <summary>
		/// Read-only. A null mask is returned as null instead of a wrapper around null, and each
		/// read builds a new RalteRex.RasterImage.
		/// </summary>
		RalteRex.RasterImage IFadedMaskCommand.MaskImage
		{
			get
			{
				if (_theObject.MaskImage == null)
					return null; 
				return new RalteRex.RasterImage(_theObject.MaskImage);
			}
		}

		string IFadedMaskCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IFadedMaskCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools FeatherAlphaBlendCommand, converting its images, points and rectangle
	/// between RalteRex and Leadtools types.
	/// </summary>
	[ProgId("VALNODEXImgProcEffects.FeatherAlphaBlendCmd")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016511AC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class FeatherAlphaBlendCommand:ObjectSafety, IFeatherAlphaBlendCommand
	{


		private Leadtools.ImageProcessing.Effects.FeatherAlphaBlendCommand _theObject;
		public FeatherAlphaBlendCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.FeatherAlphaBlendCommand();
		}
		internal FeatherAlphaBlendCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.FeatherAlphaBlendCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.FeatherAlphaBlendCommand)value;
			}   
		}
		#region IFeatherAlphaBlendCommand Members

		/// <summary>
		/// A null sourceImage or maskImage is passed as null, while the points and rectangle are
		/// converted with ToPoint and ToRectangle.
		/// </summary>
		void IFeatherAlphaBlendCommand.Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRectangle, RalteRex.RasterImage maskImage, RalteRex.Point maskSourcePoint)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.FeatherAlphaBlendCommand((sourceImage == null ? null :  (Leadtools.RasterImage) sourceImage.TheObject)  , sourcePoint.ToPoint() , destinationRectangle.ToRectangle() , (maskImage == null ? null : (Leadtools.RasterImage) maskImage.TheObject) , maskSourcePoint.ToPoint());
		}

		/// <summary>
		/// Same as the five-argument overload without maskSourcePoint, which is left to the
		/// Leadtools constructor.
		/// </summary>
		void IFeatherAlphaBlendCommand.Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRectangle, RalteRex.RasterImage maskImage)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.FeatherAlphaBlendCommand((sourceImage == null ? null :  (Leadtools.RasterImage) sourceImage.TheObject)  , sourcePoint.ToPoint() , destinationRectangle.ToRectangle() , (maskImage == null ? null : (Leadtools.RasterImage) maskImage.TheObject));
		}

		RalteRex.Point IFeatherAlphaBlendCommand.MaskSourcePoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.MaskSourcePoint);
			}

			set
			{
				_theObject.MaskSourcePoint = value.ToPoint();
			}
		}

		RalteRex.Point IFeatherAlphaBlendCommand.SourcePoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.SourcePoint);
			}

			set
			{
				_theObject.SourcePoint = value.ToPoint();
			}
		}

		RalteRex.Rectangle IFeatherAlphaBlendCommand.DestinationRectangle
		{
			get
			{
				return RalteRex.Rectangle.FromRectangle(_theObject.DestinationRectangle);
			}

			set
			{
				_theObject.DestinationRectangle = value.ToRectangle();
			}
		}

		/// <summary>
		/// Null stays null in both directions; otherwise each read builds a new wrapper and each
		/// write unwraps TheObject.
		/// </summary>
		RalteRex.RasterImage IFeatherAlphaBlendCommand.MaskImage
		{
			get
			{
				if (_theObject.MaskImage == null)
					return null;
				return new RalteRex.RasterImage(_theObject.MaskImage);
			}

			set
			{
				_theObject.MaskImage = (value == null ? null : (Leadtools.RasterImage) value.TheObject);
			}
		}

		RalteRex.RasterImage IFeatherAlphaBlendCommand.SourceImage
		{
			get
			{
				if (_theObject.SourceImage == null)
					return null;
				return new RalteRex.RasterImage(_theObject.SourceImage);
			}

			set
			{
				_theObject.SourceImage = (value == null ? null : (Leadtools.RasterImage) value.TheObject);
			}
		}

		string IFeatherAlphaBlendCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IFeatherAlphaBlendCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools FeretsDiameterCommand built from a point list. The expected order is: set
	/// UserPointsCount, fill UserPoints, call Ctor, call Run, then read FeretsDiameter, FirstIndex
	/// and SecondIndex.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("016511AD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcEffects.FeretsDiameterCmd")]
	public class FeretsDiameterCommand: ObjectSafety, IFeretsDiameterCommand
    {


		private Leadtools.ImageProcessing.Effects.FeretsDiameterCommand _theObject;
		/// <summary>
		/// Points supplied by the caller, null until UserPointsCount is set. Only Ctor and the
		/// UserPoints members read them.
		/// </summary>
		private System.Drawing.Point[] _userpoints;

		public FeretsDiameterCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.FeretsDiameterCommand();
		}
		internal FeretsDiameterCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.FeretsDiameterCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.FeretsDiameterCommand)value;
			}   
		}
		#region IFeretsDiameterCommand Members

		/// <summary>
		/// For example, after UserPointsCount = 4 and filling UserPoints, Ctor builds the command
		/// from those four points. With no user points, the command is rebuilt from the current
		/// command's own Points.
		/// </summary>
		void IFeretsDiameterCommand.Ctor()
		{
			_theObject = new Leadtools.ImageProcessing.Effects.FeretsDiameterCommand(_userpoints != null ? _userpoints : _theObject.Points);
		}
		/// <summary>
		/// Reads the wrapped command's Points, not _userpoints.
		/// </summary>
		IPointsIndexProperty IFeretsDiameterCommand.Points
		{
			get { return new Points(_theObject.Points); }
		}

		/// <summary>
		/// SecondIndex, FirstIndex and FeretsDiameter are read-only here and taken from the wrapped
		/// command as it stands, for example after Run.
		/// </summary>
		int IFeretsDiameterCommand.SecondIndex
		{
			get
			{
				return _theObject.SecondIndex;
			}
		}

		int IFeretsDiameterCommand.FirstIndex
		{
			get
			{
				return _theObject.FirstIndex;
			}
		}

		int IFeretsDiameterCommand.FeretsDiameter
		{
			get
			{
				return _theObject.FeretsDiameter;
			}
		}

		/// <summary>
		/// Returns the Leadtools result unchanged.
		/// </summary>
		int IFeretsDiameterCommand.Run()
		{
			return _theObject.Run();
		}

		string IFeretsDiameterCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Gives the length of the wrapped command's point array, while UserPointsCount counts
		/// _userpoints.
		/// </summary>
		int IFeretsDiameterCommand.PointsCount
		{
			get { return _theObject.Points.Length; }
		}
		IPointsIndexProperty IFeretsDiameterCommand.UserPoints
		{
			get { return new Points(_userpoints); }
		}
		int IFeretsDiameterCommand.UserPointsCount
		{
			get 
			{ 
				if (_userpoints != null)
					return _userpoints.Length;
				return 0;
			}
			// Allocates a new zeroed array and discards earlier points; a negative value throws
			// OverflowException. The wrapped command keeps what it received at the last Ctor, so
			// call Ctor again after resizing and refilling.
			set {  _userpoints = new System.Drawing.Point[value]; }
		}
		
		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IFeretsDiameterCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools GaussianCommand that has a single radius.
	/// </summary>
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcEffects.GaussianCmd")]
	[Guid("016511AE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GaussianCommand:ObjectSafety, IGaussianCommand
	{


		private Leadtools.ImageProcessing.Effects.GaussianCommand _theObject;
		public GaussianCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.GaussianCommand();
		}
		internal GaussianCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.GaussianCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.GaussianCommand)value;
			}   
		}
		#region IGaussianCommand Members

		/// <summary>
		/// Replaces the wrapped command with one built from radius.
		/// </summary>
		void IGaussianCommand.Ctor(int radius)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.GaussianCommand(radius);
		}

		int IGaussianCommand.Radius
		{
			get
			{
				return this._theObject.Radius;
			}

			set
			{
				this._theObject.Radius = value;
			}
		}

		string IGaussianCommand.ToString()
		{
			return this._theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IGaussianCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools HighPassCommand with a radius and an opacity.
	/// </summary>
	[ComVisible(true)]
	[Guid("016511AF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcEffects.HighPassCmd")]
	public class HighPassCommand:ObjectSafety, IHighPassCommand
	{


		private Leadtools.ImageProcessing.Effects.HighPassCommand _theObject;
		public HighPassCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.HighPassCommand();
		}
		internal HighPassCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.HighPassCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.HighPassCommand)value;
			}   
		}
		#region IHighPassCommand Members

		/// <summary>
		/// Replaces the wrapped command, discarding any Radius or Opacity set earlier.
		/// </summary>
		void IHighPassCommand.Ctor(int radius, int opacity)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.HighPassCommand(radius  , opacity);
		}

		int IHighPassCommand.Opacity
		{
			get
			{
				return _theObject.Opacity;
			}

			set
			{
				_theObject.Opacity = value;
			}
		}

		int IHighPassCommand.Radius
		{
			get
			{
				return _theObject.Radius;
			}

			set
			{
				_theObject.Radius = value;
			}
		}

		string IHighPassCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IHighPassCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
	/// <summary>
	/// Wraps a Leadtools MaskConvolutionCommand with an angle, depth, height and type.
	/// </summary>
	[ProgId("VALNODEXImgProcEffects.MaskConvolutionCmd")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016511B0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class MaskConvolutionCommand:ObjectSafety, IMaskConvolutionCommand
	{


		private Leadtools.ImageProcessing.Effects.MaskConvolutionCommand _theObject;
		public MaskConvolutionCommand () : base ()
		{
			this._theObject = new Leadtools.ImageProcessing.Effects.MaskConvolutionCommand();
		}
		internal MaskConvolutionCommand (object theObject) : base ()
		{
			this._theObject = (Leadtools.ImageProcessing.Effects.MaskConvolutionCommand)theObject;
		}
		public virtual object TheObject 
		{  
			get 
			{
				return this._theObject;
			}   
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.Effects.MaskConvolutionCommand)value;
			}   
		}
		#region IMaskConvolutionCommand Members

		/// <summary>
		/// The four arguments are passed in order, with type converted by enum number, and a new
		/// wrapped command replaces the old one.
		/// </summary>
		void IMaskConvolutionCommand.Ctor(int angle, int depth, int height, MaskConvolutionCommandType type)
		{
			_theObject = new Leadtools.ImageProcessing.Effects.MaskConvolutionCommand(angle   , depth   , height  , (Leadtools.ImageProcessing.Effects.MaskConvolutionCommandType)type);
		}

		/// <summary>
		/// Converted by enum number in both directions, with no range check.
		/// </summary>
		MaskConvolutionCommandType IMaskConvolutionCommand.Type
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.MaskConvolutionCommandType)_theObject.Type;
			}

			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Effects.MaskConvolutionCommandType)value;
			}
		}

		int IMaskConvolutionCommand.Height
		{
			get
			{
				return  _theObject.Height;
			}

			set
			{
				_theObject.Height = value;
			}
		}

		int IMaskConvolutionCommand.Depth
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

		int IMaskConvolutionCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}

			set
			{
				_theObject.Angle = value;
			}
		}

		string IMaskConvolutionCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IMaskConvolutionCommand.RasterCommand
		{
			get { return new FendeNo.RasterCommand(this.TheObject); }
		}

		#endregion
	}
}
