using System;
using System.Collections.Generic;
using Leadtools;
using System.Drawing;
using System.Windows.Forms;
using Leadtools.Medical3D;


namespace Leadtools.MedicalViewer
{
   public enum MedicalViewerBorderStyle
   {
      /// <summary>
      /// solid line bullet.
      /// </summary>
      Solid,

      /// <summary>
      ///  dash line bullet.
      /// </summary>
      Dash,

      /// <summary>
      /// dot line bullet.
      /// </summary>
      Dot,

      /// <summary>
      /// dash dot bullet.
      /// </summary>
      DashDot,

      /// <summary>
      /// dashdotdot bullet.
      /// </summary>
      DashDotDot,

   }

   /// <summary>
   /// Specifies the measurement unit used for rulers and calibration.
   /// </summary>
   public enum MedicalViewerMeasurementUnit
   {
      /// <summary>
      /// Measurement is in inches.
      /// </summary>
      Inches,

      /// <summary>
      /// Measurement is in feet.
      /// </summary>
      Feet,

      /// <summary>
      /// Measurement is in micrometers.
      /// </summary>
      Micrometers,

      /// <summary>
      /// Measurement is in millimeters.
      /// </summary>
      Millimeters,

      /// <summary>
      /// measurement us centimeters.
      /// </summary>
      Centimeters,

      /// <summary>
      /// measurement is in meters.
      /// </summary>
      Meters
   }

   /// <summary>
   /// Specifies what modifier key is pressed during a mouse down, mouse up, or mouse move event.
   /// </summary>
   [Flags]
   public enum MedicalViewerModifiers
   {
      /// <summary>
      /// No modifier key was pressed.
      /// </summary>
      None = 0,

      /// <summary>
      ///  The SHIFT key was pressed.
      /// </summary>
      Shift =  0x0001,

      /// <summary>
      ///  the CTRL key is pressed.
      /// </summary>
      Ctrl = 0x0002,

      /// <summary>
      /// the ALT key is pressed.
      /// </summary>
      Alt = 0x0004
   }

   /// <summary>
   /// Specifies which mouse buttons were pressed during mouse events of the MedicalViewer control.
   /// </summary>
   public enum MedicalViewerMouseButtons
   {
      /// <summary>
      /// No mouse button was pressed.
      /// </summary>
      None,

      /// <summary>
      /// The left mouse button was pressed.
      /// </summary>
      Left,

      /// <summary>
      /// The right mouse button was pressed.
      /// </summary>
      Right,

      /// <summary>
      /// The middle mouse button was pressed.
      /// </summary>
      Middle,

      /// <summary>
      /// The mouse wheel was scrolled.
      /// </summary>
      Wheel,

      /// <summary>
      /// The first XButton was clicked.
      /// </summary>
      Xbutton1,

      /// <summary>
      /// The second XButton was clicked.
      /// </summary>
      Xbutton2,
   }

   /// <summary>
   /// Specifies the type of a tag.
   /// </summary>
   public enum MedicalViewerTagType
   {
      /// <summary>
      /// Reserved for future use.
      /// </summary>
      UserData,

      /// <summary>
      /// define a scale tag in the MedicalViewer control.
      /// </summary>
      Scale,

      /// <summary>
      /// Define the window level tag in the MedicalViewer control.
      /// </summary>
      WindowLevelData,

      /// <summary>
      /// Defined to create Field of view tag in the MedicalViewer control
      /// </summary>
      FieldOfView,

      /// <summary>
      /// Defined to create owner draw tag in the MedicalViewer control
      /// </summary>
      OwnerDraw,

      /// <summary>
      /// Defined to create frame number tag in the Medicalview control.
      /// </summary>
      Frame,

      /// <summary>
      /// Defined to create ruler type tag in the Medicalview control.
      /// </summary>
      RulerUnit,

      /// <summary>
      /// Defined to create Left orientation tag in the MedicalView control.
      /// </summary>
      LeftOrientation,

      /// <summary>
      /// Defined to create right orientation tag the MedicalView control.
      /// </summary>
      RightOrientation,

      /// <summary>
      /// Define the top orientation in the Medicalview contro.
      /// </summary>
      TopOrientation,

      /// <summary>
      /// define the bottom orientation in the Medicalview control
      /// </summary>
      BottomOrientation,

      /// <summary>
      /// Define offset tag on the Medicalview control.
      /// </summary>
      Offset,
   }

   /// <summary>
   /// Specifies the tags visibility.
   /// </summary>
   public enum MedicalViewerTags
   {
      /// <summary>
      /// The Medicalviewer tags are not shown over each cell.
      /// </summary>
      Hide = 1,

      /// <summary>
      /// The Medicalviewer tags are shown over each cell.
      /// </summary>
      Show = 0,
   }

   /// <summary>
   /// Specifies tag text alignment.
   /// </summary>
   public enum MedicalViewerTagAlignment
   {
      /// <summary>
      /// Tag is located in the top Left of the cell.
      /// </summary>
      TopLeft = 0,

      /// <summary>
      /// Tag is located in the left center of the cell.
      /// </summary>
      LeftCenter,

      /// <summary>
      /// Tag is located in the bottom Left of the cell.
      /// </summary>
      BottomLeft,

      /// <summary>
      /// Tag is located in the top center of the cell.
      /// </summary>
      TopCenter,

      /// <summary>
      /// Tag is located in the buttom center of the cell.
      /// </summary>
      BottomCenter,

      /// <summary>
      /// Tag is located in the Top Right of the cell.
      /// </summary>
      TopRight,

      /// <summary>
      /// The tag is located in the right center of the cell.
      /// </summary>
      RightCenter,

      /// <summary>
      /// Tag is located in the bottom Right of the cell.
      /// </summary>
      BottomRight,
   }

   /// <summary>
   /// Describes the modifications that were made to a region of interest.
   /// </summary>
   public enum MedicalViewerRegionState
   {
      /// <summary>
      /// The region was removed.
      /// </summary>
      Removed,

      /// <summary>
      /// The region has been added.
      /// </summary>
      Added,

      /// <summary>
      /// The region was modified
      /// </summary>
      Changed,
   }

   /// <summary>
   /// Zero-valued members here (Squence, PlayForward, PaintNormal) only name the default state.
   /// HasFlag(0) is always true and (value &amp; 0) is always 0, so test for them by checking that
   /// the opposing bit is clear.
   /// </summary>
   [Flags]
   public enum MedicalViewerAnimationFlags
   {
      /// <summary>
      /// Each nonzero member is a separate bit, so they can be ORed together. For example, Loop |
      /// PlayBackward | ShowAnnotations = 0x00011010.
      /// </summary>
      PlayOnSelection = 0x00100000,
      Shuffle = 0x00020000,
      Loop = 0x00010000,
      /// <summary>
      /// Shares the value 0 with PlayForward and PaintNormal, so this name is also what a flags
      /// value of 0 prints as.
      /// </summary>
      Squence = 0x00000000,
      PlayBackward = 0x00001000,
      PlayForward = 0x00000000,
      ShowRegions = 0x00000100,
      ShowAnnotations = 0x00000010,
      /// <summary>
      /// The low two bits hold the same numbers as MedicalViewerPaintingMethod: 0 Normal, 1
      /// Resample, 2 Bicubic.
      /// </summary>
      PaintBicubic = 0x00000002,
      PaintResample = 0x00000001,
      PaintNormal = 0x00000000
   }

   /// <summary>
   /// Specifies the style of the splitters in the Medical Viewer.
   /// </summary>
   public enum MedicalViewerSplitterStyle
   {
      /// <summary>
      /// Splitters are not visible in the control.
      /// </summary>
      None = 0,

      /// <summary>
      /// Splitters are visible as single thin lines in the control.
      /// </summary>
      Thin = 1,

      /// <summary>
      /// Splitters are visible as thick lines in the control.
      /// </summary>
      Thick = 2
   }

   /// <summary>
   /// Specifies which rulers to display on top and/or left side of the Medical Viewer.
   /// </summary>
   public enum MedicalViewerRulers
   {
      /// <summary>
      /// No rulers are displayed.
      /// </summary>
      None = 0,
      /// <summary>
      /// Rulers are displyed top and left side of the Medical Viewer.
      /// </summary>
      Both,
      /// <summary>
      /// Vertical Ruler is displyed left side of the Medical Viewer.
      /// </summary>
      Vertical,
      /// <summary>
      /// Horizontal Ruler is displyed top side of the Medical Viewer.
      /// </summary>
      Horizontal,

   }

   /// <summary>
   /// Specifies the ruler style.
   /// </summary>
   public enum MedicalViewerRulerStyle
   {
      /// <summary>
      /// Inverted is 0, so it is the default ruler style.
      /// </summary>
      Inverted,
      Bordered,
   }

   /// <summary>
   /// Specifies how many cells are drawn at a time.
   /// </summary>
   public enum MedicalViewerCellMaintenance
   {
      /// <summary>
      /// All cells be drawn at current size and drawn all at once.
      /// </summary>
      Size = 0,

      /// <summary>
      /// All cells are drawn at once one by one.
      /// </summary>
      Pos
   }

   /// <summary>
   /// Specifies the paintign method.
   /// </summary>
   public enum MedicalViewerPaintingMethod
   {
      /// <summary>
      /// Image will be replicated to fill zoom factor.
      /// </summary>
      Normal = 0,

      /// <summary>
      /// Resample the image when zoom is modified.
      /// </summary>
      Resample,

      /// <summary>
      /// Apply bicubic interpolation to image when zoom is modified.
      /// </summary>
      Bicubic,
   }

   [Flags]
   public enum MedicalViewerCellImageFeatures
   {
      Regions = 0x00000001,
      Annotations = 0x00000002,
      Borders = 0x00000004,
      Tags = 0x00000008,
      Rulers = 0x00000010,
      /// <summary>
      /// 31 is 0x1F, the OR of the five feature bits above. A new feature bit must also be added
      /// here, or All will not include it.
      /// </summary>
      All = 31
   }

   /// <summary>
   /// Specifies the action to perform when adding a new image to the Medical Viewer control.
   /// </summary>
   public enum MedicalViewerFileOperation
   {
      /// <summary>
      /// The values follow declaration order, 0 to 3, with Create as the default. Reordering them
      /// changes any stored or cast numbers.
      /// </summary>
      Create,
      Append,
      Replace,
      Insert,
   }

   /// <summary>
   /// LIST OF LOOK UP TABLE TYPES
   /// </summary>
   public enum MedicalViewerLookupTableType
   {
      /// <summary>
      /// None is 0, and the other curve types take 1 to 4 in the order listed.
      /// </summary>
      None, Linear, Exponential, Logarithmic, Sigmoid,
   }

   /// <summary>
   /// specifies the lookUp table status of the cell whether it is checked or not.
   /// </summary>
   public enum MedicalViewerIconStatus
   {
      Unchecked, Checked,
   }

   public enum MedicalViewerCrosshairStyle
   {
      /// <summary>
      /// The default for a zero-initialised field is no crosshair.
      /// </summary>
      None = 0,
      Fine,
      Invert,
      InvertScreen,
   }

   public enum MedicalViewerSetImageOptions
   {
      /// <summary>
      /// Here Insert is 0 and Replace is 1, while in MedicalViewerFileOperation they are 3 and 2.
      /// Casting between the two enums changes the meaning.
      /// </summary>
      Insert, Replace,
   }

   /// <summary>
   /// specifies which opration will be done to the medical viewer cell
   /// </summary>
   public enum MedicalViewerActionType
   {
      /// <summary>
      /// Values are mixed explicit and implicit, and together they cover 0 to 32 with no repeats.
      /// Reordering lines, or inserting a member without a number, shifts the implicit values. An
      /// insert before ShrinkTool would push ShrinkTool onto 24, which is ReferenceLine.
      /// </summary>
      None,
      WindowLevel,
      Offset = 3,
      Scale = 2,
      Stack = 4,
      Alpha = 6,
      MagnifyGlass = 5,
      /// <summary>
      /// The implicit values run from AnnotationRuler at 7 through ShrinkTool at 23.
      /// </summary>
      AnnotationRuler = 7,
      AnnotationAngle,
      AnnotationText,
      AnnotationArrow,
      AnnotationRectangle,
      AnnotationEllipse,
      AnnotationHilite,
      RectangleRegion,
      EllipseRegion,
      FreeHandRegion,
      PolygonRegion,
      MagicWandRegion,
      ColorRangeRegion,
      CircleRegion,
      SquareRegion,
      NudgeTool,
      ShrinkTool,
      /// <summary>
      /// The implicit values continue from here through RotatePlane at 32. ReferenceLine fills 24,
      /// which is why it is listed last.
      /// </summary>
      Rotate3DObject = 25,
      Translate3DObject,
      Scale3DObject,
      Rotate3DCamera,
      Translate3DCamera,
      ZoomCamera,
      TranslatePlane,
      RotatePlane,
      ReferenceLine = 24,
   }

   /// <summary>
   /// specifies which annotation cell is used
   /// </summary>
   [Flags]
   public enum MedicalViewerAnnotationFlags
   {
      /// <summary>
      /// Implicitly 0, so in this flags enum Selected means that neither AllObjects nor
      /// AllAnnotation is set. It cannot be tested with a bitwise AND.
      /// </summary>
      Selected,  // Returns/sets the selected annotation object(s) on the annotation container.
      AllObjects = 0x00000001,    // Returns/sets with all annotation objects on the annotation container.
      AllAnnotation = 0x00000002, // Returns/sets with all annotation containers on the cell. 
   }

   [Flags]
   public enum MedicalViewerActionFlags
   {
      /// <summary>
      /// Active and RealTime are both 0 and are the defaults for their pairs. For example, AllCells
      /// | OnRelease = 0x12, which reads as all cells, applied on release.
      /// </summary>
      Active = 0x00000000,
      Selected = 0x00000001,
      AllCells = 0x00000002,
      RealTime = 0x00000000,
      OnRelease = 0x00000010
   }

   public enum MedicalViewerScaleMode
   {
      /// <summary>
      /// The fit modes that follow are 1, 2 and 3 in the order listed.
      /// </summary>
      Normal = 0, /* Zoom factor is 1.0 */
      Fit,
      FitWidth,
      FitHeight,
   }

   public enum MedicalViewerNudgeToolShape
   {
      Rectangle,
      Ellipse,
      Slash,
      BackSlash,
   }

   public enum MedicalViewerCalibrationAxis
   {
      /// <summary>
      /// Both is 0, not XAxis | YAxis (that would be 3), so these values are not meant to be
      /// combined.
      /// </summary>
      Both = 0,
      XAxis = 2,
      YAxis = 1,
   }

   public enum MedicalViewerActionStatus
   {
      /// <summary>
      /// The values are 0, 1 and 2 in the order an action reports them.
      /// </summary>
      Started,
      Progress,
      Finished,
   }

   public enum MedicalViewerTextQuality
   {
      Default = 0,
      Draft,
      Proof,
      NonAntialiased,
      Antialiased
   }

   /// <summary>
   /// Specifies which reference line level to handle.
   /// </summary>
   internal enum MedicalViewerReferenceLineType
   {
      /// <summary>
      /// Reference line is located in the reference cell.
      /// </summary>
      Reference,

      /// <summary>
      /// Reference line is located into the generator cell
      /// </summary>
      Generator,
   }

   internal enum MedicalViewerApplyingLevel
   {
      ViewerLevel = 1,
      CellLevel = 2,
      /// <summary>
      /// Both is 3, so a test of (level &amp; CellLevel) != 0 matches both CellLevel and Both.
      /// </summary>
      Both = ViewerLevel | CellLevel,
   }
}
