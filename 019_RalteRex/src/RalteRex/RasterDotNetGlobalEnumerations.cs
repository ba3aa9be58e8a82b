using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   #region Memory related enumerators
   /// <summary>
   /// Provides image conversion options for LEADTOOLS .NET wrapper.
   /// </summary>
   [Guid("01652111-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent RasterImage ID flags.
   ///</summary>
   [ComVisible(true)]
   public enum ChangeToGdiPlusImageFlags
   {
      /// <summary>
      /// No image conversion flags are used.
      /// </summary>
      None = 0x00000000,
      /// <summary>
      /// Forces the SwitchImage method call to make a copy of the RasterImage if two RasterImage objects are of the same type.
      /// </summary>
      ForceChange = 0x00000001,
      /// <summary>
      /// The image bits are to be accessed directly. You must still set the color palette.
      /// </summary>
      NoPalette = 0x00000002,
      /// <summary>
      /// DestinationImage(x,y) = SourceImage (xorigin-x,yorigin-y) Top-left corner is at (0,0)
      /// </summary>
      TopLeftAlways = 0x00000004
   }
   #endregion

   #region Construction enumerator
   /// <summary>
   /// Specifies dash cap types.
   /// </summary>
   [Guid("016520F3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent pen dash cap types.
   ///</summary>
   [ComVisible(true)]
   public enum DashCap
   {
      /// <summary>
      /// Specifies a square cap that squares off both ends of each dash.
      /// </summary>
      Flat = 0,
      /// <summary>
      /// Specifies a round cap that rounds off both ends of each line.
      /// </summary>
      Round = 2,
      /// <summary>
      /// Specifies a triangular cap that points both ends of each dash.
      /// </summary>
      Triangle = 3
   }
   /// <summary>
   /// Specifies dash styles.
   /// </summary>
   [Guid("016520F4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent pen dash styles.
   ///</summary>
   [ComVisible(true)]
   public enum DashStyle
   {
      ///<summary>
      /// Specifies a solid line.
      ///</summary>
      Solid = 0,
      ///<summary>
      /// Specifies a line consisting of dashes.
      ///</summary>
      Dash = 1,
      ///<summary>
      /// Specifies a line consisting of dots.
      ///</summary>
      Dot = 2,
      ///<summary>
      /// Specifies a line consisting of alternating dashes and dots.
      ///</summary>
      DashDot = 3,
      ///<summary>
      /// Specifies a line consisting of a repeating pattern of dash-dot-dot.
      ///</summary>
      DashDotDot = 4,
      ///<summary>
      /// Specifies a user-defined custom dash style.
      ///</summary>
      Custom = 5
   }

   /// <summary>
   /// Determines how the interior of the path is determined.
   /// </summary>
   [Guid("016520EE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent fill modes.
   ///</summary>
   [ComVisible(true)]
   public enum FillMode
   {
      ///<summary>
      /// Uses the alternating mode fill to determine if a point is part of a given shape.
      ///</summary>
      Alternate,
      ///<summary>
      /// Uses the winding mode fill to determine if a point is part of a given shape.
      ///</summary>
      Winding,
   }

   /// <summary>
   /// Specifies style information applied to text.
   /// </summary>
   [Guid("016520F1-B1BA-11CE-ABC6-F5B2E79D9E3F"),System.Flags]
   ///<summary>
   /// Contains values that represent text styles.
   ///</summary>
   [ComVisible(true)]
   public enum FontStyle
   {
      ///<summary>
      /// Bold text.
      ///</summary>
      Bold = 1,
      ///<summary>
      /// Italic text.
      ///</summary>
      Italic = 2,
      ///<summary>
      /// Normal text.
      ///</summary>
      Regular = 0,
      ///<summary>
      /// Text with a line through it.
      ///</summary>
      Strikeout = 8,
      ///<summary>
      /// Underlined text.
      ///</summary>
      Underline = 4
   }
   #endregion

   #region Enumerations
   #region Drag/Drop related enumerations
   /// <summary>
   /// The implicit values Unspecified = 0, Utc = 1 and Local = 2 match the order of
   /// System.DateTimeKind. Reordering these members would change the numbers that clients pass.
   /// </summary>
   [Guid("01652264-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent date/time kinds.
   ///</summary>
   [ComVisible(true)]
   public enum DateTimeKind
   {
      /// <summary>
      /// The time represented is not specified as either local time or Coordinated Universal Time (UTC).
      /// </summary>
      Unspecified,
      /// <summary>
      /// The time represented is UTC.
      /// </summary>
      Utc,
      /// <summary>
      /// The time represented is local time.
      /// </summary>
      Local
   }

   /// <summary>
   /// The DoDragDrop method provides drag/drop procedures for your applications.
   /// </summary>
   [Guid("0165221C-B1BA-11CE-ABC6-F5B2E79D9E3F"),System.Flags, ComVisible(true)]
   public enum DragDropEffects
   {
      /// <summary>
      /// Dragging has no effect; drop is not allowed.
      /// </summary>
      None = 0,
      /// <summary>
      /// Data is copied to the drop target.
      /// </summary>
      Copy = 1,
      /// <summary>
      /// Data from the drag source is moved to the drop target.
      /// </summary>
      Move = 2,
      /// <summary>
      /// Data from the drag source is linked to the drop target.
      /// </summary>
      Link = 4,
      /// <summary>
      /// Scrolling about to start or is currently occurring in the target.
      /// </summary>
      Scroll = -2147483648,
      /// <summary>
      /// A combination of the Copy, Move, Link, and Scroll effects.
      /// </summary>
      All = -2147483645
   }
   #endregion
   #endregion

   #region Abstract interface and class definitions
   /// <summary>
   /// The RasterByteIndexProperty object is a dual interface object and is used by DotNet.RasterImage to help transfer data types between unmanaged memory and .NET arrays.
   /// </summary>   
   [Guid("0165021B-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsDual),ComVisible(true)]
   public interface IByteIndexProperty 
   {
      /// <summary>
      /// Gets or sets an individual array data element.
      /// </summary>
      /// <value>
      /// A byte representing an individual array data element. Defaulted in Visual C++.
      /// </value>
      /// <remarks>This is the default property in the RalteRex::IByteIndexProperty object.</remarks>
      [DispId(1),System.Runtime.CompilerServices.IndexerName("Item")]
      byte this[int Index]
      {
         // Reads the element at Index. IndexerName("Item") exposes the indexer to COM under the
         // name Item, which is the default property.
         get;
         // Writes a single byte at Index. Use CopyFrom for ranges rather than setting bytes one at
         // a time.
         set;
      }
      /// <summary>
      /// Copies the values from an entire array into the RasterByteIndexProperty.
      /// </summary>
      /// <param name="source">The source.</param>
      /// <param name="sourceIndex">Index of the source byte array parameter.</param>
      /// <param name="destinationIndex">Index of the destination array.</param>
      /// <param name="length">The length.</param>
      /// <remarks>
      /// <p>
      /// THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      /// </p>
      /// </remarks>
      [DispId(2)]
      void CopyFrom(ref byte[] source, int sourceIndex, int destinationIndex, int length);
      /// <summary>
      /// Copies the values to an entire byte array from the RasterByteIndexProperty.
      /// </summary>
      /// <param name="destination">The destination.</param>
      /// <param name="sourceIndex">Index of the source array.</param>
      /// <param name="destinationIndex">Index of the destination array.</param>
      /// <param name="length">The length.</param>
      /// <remarks>
      /// <p>
      /// THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      /// </p>
      /// </remarks>
      [DispId(3)]
      void CopyTo(ref byte[] destination, int sourceIndex, int destinationIndex, int length);
   }

   /// <summary>
   /// The ICommentsIndexProperty represents a list of comments, identified by count and index..
   /// </summary>   
   [Guid("01650226-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsDual),ComVisible(true)]
   public interface ICommentsIndexProperty 
   {
      /// <summary>
      /// Returns the comments contained in Comments.
      /// </summary>
      /// <value>
      /// An IRasterCommentMetadata Array object.
      ///  Defaulted in Visual C++.
      ///</value>
      /// <remarks>This is the default property in the RalteRex::ICommentsIndexProperty object.</remarks>
      [DispId(1), System.Runtime.CompilerServices.IndexerName("Item")]
      RalteRex.RasterCommentMetadata this[int Index]
      {
         // Reads the comment at Index through the COM default property, Item.
         get;
         // Replaces the comment at Index. Note that CopyTo takes the interface type
         // IRasterCommentMetadata, while CopyFrom takes RasterCommentMetadata.
         set;
      }
      /// <summary>
      /// Copies a set of a comment array into the ICommentsIndexProperty object.
      /// </summary>
      /// <param name="source">Source array.</param>
      /// <param name="sourceIndex">Index within the source array where a copy operation will begin.</param>
      /// <param name="destinationIndex">Index within the destination array where a copy operation will begin.</param>
      /// <param name="length">Number of elements that will be copied.</param>
      /// <remarks>
      /// <p>
      /// THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      /// </p>
      /// </remarks>
      [DispId(2)]
      void CopyFrom(ref RalteRex.RasterCommentMetadata[] source, int sourceIndex, int destinationIndex, int length);

      /// <summary>
      /// Copies a set of a comment array from the ICommentsIndexProperty object.
      /// </summary>
      /// <param name="destination">Destination array.</param>
      /// <param name="sourceIndex">Index within the source array where a copy operation will begin.</param>
      /// <param name="destinationIndex">Index within the destination array where a copy operation will begin.</param>
      /// <param name="length">Number of elements that will be copied.</param>
      ///<remarks>
      /// <p>
      /// THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      /// </p>
      /// </remarks>
      [DispId(3)]
      void CopyTo(ref RalteRex.IRasterCommentMetadata[] destination, int sourceIndex, int destinationIndex, int length);
   }
   #endregion
}
