using System;
#pragma warning disable 0108
#pragma warning restore 0108using System.IO;
using Leadtools;

using System.Security;
using System.Runtime.InteropServices;

using System.Runtime.Serialization.Formatters.Binary;

using LorraVan;
using PelbeTix;
using RalteRex;



            namespace LorraVan {
/// <summary>
/// .NET wrapper class for COM interfaces 
/// </summary>

    [Guid("01650038-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IAnnTransformer
            {
    #region Interface: IAnnTransformer
        /// <summary>
        /// Ctor
        /// </summary>
        [DispId(1)]
        void Ctor(AnnUnitConverter unitConverter);
        /// <summary>
        /// Ctor
        /// </summary>
        [DispId(2)]
        void Ctor(AnnUnitConverter unitConverter, Matrix transform);
        /// <summary>
        /// Gets or sets the unit converter
        /// </summary>
        [DispId(3)]
        AnnUnitConverter UnitConverter
        {
            // Assigning a different converter here changes the DPI that every later logical or
            // physical conversion uses.
            get;
            // Use the count properties before indexing, since the point lists below are reached by
            // index only.
            set;
        }
        /// <summary>
        /// Transforms all the points to logical units
        /// </summary>
        [DispId(4)]
        void PointToLogical();
        /// <summary>
        /// Transforms all the points to physical units
        /// </summary>
        [DispId(5)]
        void PointToPhysical();
        /// <summary>
        /// Converts a point from physical units to logical units.
        /// </summary>
        [DispId(6)]
        AnnPoint PointToLogical(AnnPoint pt);
        /// <summary>
        /// Converts a point from logical units to physical units.
        /// </summary>
        [DispId(7)]
        AnnPoint PointToPhysical(AnnPoint pt);
        /// <summary>
        /// Converts a rectangle from physical units to logical units.
        /// </summary>
        [DispId(8)]
        AnnRectangle RectangleToLogical(AnnRectangle rc);
        /// <summary>
        /// Converts a rectangle from logical units to physical units.
        /// </summary>
        [DispId(9)]
        AnnRectangle RectangleToPhysical(AnnRectangle rc);
        /// <summary>
        /// Converts a length from physical units to logical units.
        /// </summary>
        [DispId(10)]
        AnnLength LengthToLogical(AnnLength length);
        /// <summary>
        /// Converts a length from logical units to physical units.
        /// </summary>
        [DispId(11)]
        AnnLength LengthToPhysical(AnnLength length);
        /// <summary>
        /// Gets the points array
        /// </summary>
        [DispId(12)]
        IAnnPointIndexProperty LogicalPoints
        {
            // This list is filled by the parameterless PointToLogical overload, so call it first.
            get;
        }
        /// <summary>
        /// Gets the number of logical points
        /// </summary>
        [DispId(13)]
        int LogicalPointsCount
        {
            // This gives the valid index range of LogicalPoints and only has meaning after a
            // PointToLogical call.
            get;
        }
        /// <summary>
        /// Gets the physical points array
        /// </summary>
        [DispId(14)]
        IAnnPointIndexProperty PhysicalPoints
        {
            // This list is filled by the parameterless PointToPhysical overload, so call it first.
            get;
        }
        /// <summary>
        /// Gets the number of physical points collection.
        /// </summary>
        [DispId(15)]
        int PhysicalPointsCount
        {
            get;
        }
        /// <summary>
        /// Gets the points collection.
        /// </summary>
        [DispId(16)]
        IAnnPointIndexProperty AnnPoints
        {
            // These are the input points used by the parameterless conversions; set AnnPointsCount
            // before filling them.
            get;
        }
        /// <summary>
        /// Gets/sets the number of points collection.
        /// </summary>
        [DispId(17)]
        int AnnPointsCount
        {
            get;
            // Setting the count sizes the AnnPoints input list, so it must come before writing
            // points at those indexes.
            set;
        }
        /// <summary>
        /// Gets the internal transformer
        /// </summary>
        [DispId(18)]
        ITransformer Transformer
        {
            // Both Ctor overloads share one dispatch name, so late-bound callers can find it hard
            // to tell them apart.
            get;
        }
#endregion
    }
}
