using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System;
using RalteRex;

namespace LorraVan
{
    /// <summary>Encapsulates transformations between the logical and physical coordinate spaces.</summary> 
    /// <remarks>The <b>AnnTransformer</b> class is usually associated with an <see cref="AnnUnitConverter">AnnUnitConverter</see> to provide coordinate transformations between the logical and physical coordinate spaces.</remarks>
    [Guid("01651032-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnTransfer")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnTransformer : RalteRex.ObjectSafety, IAnnTransformer
    {
        /// <summary>
        /// Stays null until one of the Ctor overloads or the internal constructor sets it.
        /// </summary>
        private Leadtools.Annotations.AnnTransformer _theObject;
        /// <summary>
        /// Holds the result of the last parameterless PointToLogical call; it stays null until that
        /// call has run.
        /// </summary>
        private Leadtools.Annotations.AnnPoint[] _logicalPoints;
        /// <summary>
        /// Holds the result of the last parameterless PointToPhysical call; it stays null until
        /// that call has run.
        /// </summary>
        private Leadtools.Annotations.AnnPoint[] _physicalPoints;
        /// <summary>
        /// The input buffer for the batch conversions; it is sized by the AnnPointsCount setter.
        /// </summary>
        private Leadtools.Annotations.AnnPoint[] _annPoints;

        /// <summary>
        /// Parameterless so COM can create the object; a Ctor overload must run before the
        /// transformer is used.
        /// </summary>
        public AnnTransformer()
        {
        }

        internal AnnTransformer(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnTransformer)theObject;
        }


        public virtual Object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Annotations.AnnTransformer)value; }
        }

        ///<summary> Creates a new transformer object.</summary> 
        ///<remarks>If unitConverter is similar to the one being currently used by another transformer, then this transformer is linked to the unit converter used, which means any changes made to the shared unit converter (such as setting the zoom factor, the Logical origin, the Resolution...) will be reflected on both transformers. If you want to create a transformer with new unit converter, set the new unitConverter parameter to null, and a new unit converter is created.</remarks>
        ///<param name="unitConverter">The new <see cref="AnnUnitConverter">AnnUnitConverter</see> object being used. If this parameter is set to null, then a new <see cref="AnnUnitConverter">AnnUnitConverter</see> is created with default settings.</param>
        void IAnnTransformer.Ctor(AnnUnitConverter unitConverter)
        {
            // Passing a null converter hands null to the library constructor, and the library then
            // makes a default converter.
            _theObject = new Leadtools.Annotations.AnnTransformer((unitConverter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)unitConverter.TheObject);
          }

   
        ///<summary> Creates a new transformer object with combined transformation matrix.</summary> 
        ///<remarks>This contructor calls the AnnUnitConverter.CombineTransform() method to combine the passed transformation matrix with model matrix of the associated logical coordinate system. If unitConverter is similar to the one being currently used by another transformer, then this transformer is linked to the unit converter used, which means any changes made to the shared unit converter (such as setting the zoom factor, the Logical origin, the Resolution...) will be reflected on both transformers. If you want to create a transformer with new unit converter, set the new unitConverter parameter to null, and a new unit converter is created.</remarks>
        ///<param name="unitConverter">The <see cref="AnnUnitConverter">AnnUnitConverter</see> object being used. If this parameter is set to null, then a new <see cref="AnnUnitConverter">AnnUnitConverter</see> is created with default settings.</param>
        ///<param name="transform">The Matrix object that represents an additional transformation to combine with the transformation matrix being used by the unit converter specified in the unitConverter parameter.</param>
        void IAnnTransformer.Ctor(AnnUnitConverter unitConverter, RalteRex.Matrix transform)
        {
            // Either argument may be null, and each is passed to the library as null.
            _theObject= new Leadtools.Annotations.AnnTransformer((unitConverter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)unitConverter.TheObject, (transform == null) ? null : (System.Drawing.Drawing2D.Matrix)transform.TheObject);
         }

        ///<summary> Gets or sets the link unit converter.</summary>
        ///<remarks>Gets returns a pointer to the <see cref="AnnUnitConverter">AnnUnitConverter</see> object that specifies the coordinate system used in the transformations; sets sets the linked <see cref="AnnUnitConverter">AnnUnitConverter</see> if the value of the unitConverter parameter is not equal to null, and the old value is unlinked. </remarks>
        AnnUnitConverter IAnnTransformer.UnitConverter
        {
            get 
            { 
                // Each read wraps the converter in a new object, but the library converter
                // underneath is shared, not copied.
                return (_theObject.UnitConverter == null) ? null : new AnnUnitConverter(_theObject.UnitConverter);
            }
            // A null value is passed through to the library as null.
            set { _theObject.UnitConverter = (value == null) ? null : (Leadtools.Annotations.AnnUnitConverter)value.TheObject; }
        }

       /// <summary>
       /// Batch form: first set AnnPointsCount and fill AnnPoints, call this, then read
       /// LogicalPoints. Each call replaces the earlier result.
       /// </summary>
       void IAnnTransformer.PointToLogical()
        {
            // _annPoints is passed as it is, so it is null if AnnPointsCount was never set.
            _logicalPoints = _theObject.PointToLogical(_annPoints);
        }

       /// <summary>
       /// Same batch order as PointToLogical; the result is read from PhysicalPoints.
       /// </summary>
       void IAnnTransformer.PointToPhysical()
        {
            _physicalPoints = _theObject.PointToPhysical(_annPoints);
        }

       ///<summary> Converts the supplied point to a logical point.</summary>
       AnnPoint IAnnTransformer.PointToLogical(AnnPoint pt)
        {
            // Single-point form. It leaves the batch buffers as they are.
            return new AnnPoint(_theObject.PointToLogical((Leadtools.Annotations.AnnPoint)pt.TheObject));
        }

       ///<summary> Converts the supplied point to a physical point.</summary>
       AnnPoint IAnnTransformer.PointToPhysical(AnnPoint pt)
        {
            return new AnnPoint(_theObject.PointToPhysical((Leadtools.Annotations.AnnPoint)pt.TheObject));
        }

        ///<summary> Converts the supplied AnnRectangle in physical coordinate space into AnnRectangle in logical coordinate space.</summary>
        ///<remarks>The result AnnRectangle is the bounding rectangle of the input rectangle.Refer to Transformation documentation for a discussion on the behavior of functions applied to rectangles</remarks>
        AnnRectangle IAnnTransformer.RectangleToLogical(AnnRectangle rc)
        {
            // The result is the bounding rectangle, so a rotated input can come back larger than
            // it went in.
            return new AnnRectangle(_theObject.RectangleToLogical((Leadtools.Annotations.AnnRectangle)rc.TheObject));
        }

       ///<summary> Converts the supplied AnnRectangle in logical coordinate space into AnnRectangle in physical coordinate space.</summary>
        ///<remarks>The result AnnRectangle is the bounding rectangle of the input rectangle.Refer to Transformation documentation for a discussion on the behavior of functions applied to rectangles</remarks>
         AnnRectangle IAnnTransformer.RectangleToPhysical(AnnRectangle rc)
        {
            return new AnnRectangle(_theObject.RectangleToPhysical((Leadtools.Annotations.AnnRectangle)rc.TheObject));
        }

       ///<summary> Converts the supplied AnnLength length value from physical coordinate space into logical coordinate space.</summary>
       AnnLength IAnnTransformer.LengthToLogical(AnnLength length)
        {
            return new AnnLength(_theObject.LengthToLogical((Leadtools.Annotations.AnnLength)length.TheObject));
        }

       ///<summary> Converts the supplied value of the length value from logical coordinate space into physical coordinate space.</summary>
       AnnLength IAnnTransformer.LengthToPhysical(AnnLength length)
        {
            return new AnnLength(_theObject.LengthToPhysical((Leadtools.Annotations.AnnLength)length.TheObject));
        }

        ///<summary> Gets the transformed logical points.</summary>
IAnnPointIndexProperty IAnnTransformer.LogicalPoints
        {
            get 
            {
                try
                {
                    // Gives null until the matching batch conversion has run. The index wrapper
                    // views the stored array.
                    return (_logicalPoints == null) ? null : new AnnPointIndexProperty(_logicalPoints);
                } 
                catch( ArgumentException e )
                {
                    // Throwing a new exception keeps only the message and drops the original stack
                    // trace.
                    throw new ArgumentException(e.Message);
                }
        }
        }

       ///<summary> Gets count of the transformed logical points.</summary>

        Int32 IAnnTransformer.LogicalPointsCount
        {
            get
            {
                try
                {
                    // Gives 0, not an error, before any conversion has run.
                    return (_logicalPoints == null) ? 0 : _logicalPoints.Length;
                } 
                catch(ArgumentException e )
                {
                    throw new ArgumentException(e.Message);
                }
            }
        }

      ///<summary> Gets the transformed physical points.</summary>
        IAnnPointIndexProperty IAnnTransformer.PhysicalPoints
        {
            get 
            {
                try
                {
                    // Gives null until PointToPhysical has run.
                    return (_physicalPoints == null) ? null : new AnnPointIndexProperty(_physicalPoints);
                } 
                catch(ArgumentException e )
                {
                    throw new ArgumentException(e.Message);
                }
        }
        }

      ///<summary> Gets count of the transformed physical points.</summary>

        Int32 IAnnTransformer.PhysicalPointsCount
        {
            get
            {
                try
                {
                    // Gives 0 before PointToPhysical has run.
                    return (_physicalPoints == null) ? 0 : _physicalPoints.Length;
                } 
                catch(ArgumentException e )
                {
                    throw new ArgumentException(e.Message);
                }
            }
        }

     ///<summary> Gets the AnnPoint points to be transformed.</summary>

        IAnnPointIndexProperty IAnnTransformer.AnnPoints
        {
            get 
            {
                try
                {
                    // Gives null until AnnPointsCount has been set.
                    return (_annPoints == null) ? null : new AnnPointIndexProperty(_annPoints);
                } 
                catch(ArgumentException e )
                {
                    throw new ArgumentException(e.Message);
                }
        }
        }

     ///<summary> Gets or sets count of the AnnPoint points to be transformed.</summary>

        Int32 IAnnTransformer.AnnPointsCount
        {
            get
            {
                try
                {
                    // Gives 0 before a count has been set.
                    return (_annPoints == null) ? 0 : _annPoints.Length;
                } 
                catch(ArgumentException e )
                {
                    throw new ArgumentException(e.Message);
                }
            }
            set
            {
                try
                {
                    // Every set makes a new zeroed array, so points entered earlier are lost; for
                    // example, setting the count to 3 gives three default points. A negative count
                    // throws OverflowException, which the ArgumentException catch does not handle.
                    _annPoints = new Leadtools.Annotations.AnnPoint[value];
                } 
                catch(ArgumentException e )
                {
                    throw new ArgumentException(e.Message);
                }
            }
        }

     ///<summary> Returns the built in .NET object Transformer.</summary>
     ///<remarks><note type="note">For more information about the Microsoft .NET <b>Transformers</b> object, see the Microsoft .NET Framework Developerã€‹s Guide.</note></remarks>
       ITransformer IAnnTransformer.Transformer
        {
            get 
            { 
                // Exposes a .NET Transformer over the library transformer's matrix through the
                // interop Transformer wrapper, or null while nothing is wrapped.
                return (_theObject == null) ? null : new RalteRex.Transformer(new Leadtools.Transformer(_theObject.Transform)); 
            }
        }
    }

}
