/*
 * Exposes a group annotation to COM: its member objects and container, shared style settings,
 * locking, drawing, hit testing and transform calls. Style members come in families, each headed
 * by a read-only Supports, Has or Implemented flag and followed by settable values. The generic
 * object's members are reached through the AnnObject property, and Clone returns the concrete
 * AnnGroupObject.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Threading;
    using SytaRio;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650041-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnGroupObject
    {
        /// <summary>
        /// Objects is an index-property wrapper; ObjectsCount, declared near the end with both a
        /// getter and a setter, is the count exposed alongside it.
        /// </summary>
        [DispId(2)]
        IAnnObjectIndexProperty Objects { get; }

        [DispId(3)]
        AnnContainer Container { get; set; }

        [DispId(4)]
        RalteRex.Rectangle InvalidRectangle { get; }

        [DispId(5)]
        AnnRectangle BoundingRectangle { get; }

        [DispId(6)]
        bool Temporary { get; set; }

        [DispId(7)]
        bool SerializePassword { get; set; }

        /// <summary>
        /// SupportsPen and HasPen are read-only, while Pen has a setter; the brush and font members
        /// below repeat the same three-part pattern.
        /// </summary>
        [DispId(8)]
        bool SupportsPen { get; }

        [DispId(9)]
        bool HasPen { get; }

        [DispId(10)]
        AnnPen Pen { get; set; }

        [DispId(11)]
        bool SupportsBrush { get; }

        [DispId(12)]
        bool HasBrush { get; }

        [DispId(13)]
        AnnBrush Brush { get; set; }

        [DispId(14)]
        bool SupportsFont { get; }

        [DispId(15)]
        bool HasFont { get; }

        [DispId(16)]
        AnnFont Font { get; set; }

        [DispId(17)]
        RalteRex.RasterColor TextColor { get; set; }

        [DispId(18)]
        string Hyperlink { get; set; }

        /// <summary>
        /// TextImplemented is a read-only flag that comes before the text settings: Text,
        /// Alignment, LineAlignment, EdgeMargin and TextRotate.
        /// </summary>
        [DispId(19)]
        bool TextImplemented { get; }

        [DispId(20)]
        string Text { get; set; }

        [DispId(21)]
        RalteRex.StringAlignment Alignment { get; set; }

        [DispId(22)]
        RalteRex.StringAlignment LineAlignment { get; set; }

        [DispId(23)]
        AnnLength EdgeMargin { get; set; }

        [DispId(24)]
        AnnTextRotate TextRotate { get; set; }

        /// <summary>
        /// RulerImplemented comes before the ruler settings, which run through DpiY: unit,
        /// abbreviation, tick marks, gauge, length display, Precision and the two float DPI values.
        /// </summary>
        [DispId(25)]
        bool RulerImplemented { get; }

        [DispId(26)]
        AnnUnit MeasurementUnit { get; set; }

        [DispId(27)]
        string UnitAbbreviation { get; set; }

        [DispId(28)]
        AnnLength TickMarksLength { get; set; }

        [DispId(29)]
        bool ShowTickMarks { get; set; }

        [DispId(30)]
        AnnLength GaugeLength { get; set; }

        [DispId(31)]
        bool ShowGauge { get; set; }

        [DispId(32)]
        bool ShowLength { get; set; }

        [DispId(33)]
        int Precision { get; set; }

        [DispId(34)]
        float DpiX { get; set; }

        [DispId(35)]
        float DpiY { get; set; }

        /// <summary>
        /// ProtractorImplemented comes before the angle settings, which run through ArcRadius.
        /// </summary>
        [DispId(36)]
        bool ProtractorImplemented { get; }

        [DispId(37)]
        bool Acute { get; set; }

        [DispId(38)]
        AnnAngularUnit AngularUnit { get; set; }

        [DispId(39)]
        string AngularUnitAbbreviation { get; set; }

        [DispId(40)]
        bool ShowAngle { get; set; }

        [DispId(41)]
        int AnglePrecision { get; set; }

        [DispId(42)]
        AnnLength ArcRadius { get; set; }

        /// <summary>
        /// The Name-prefixed members hold colours, a font, visibility, a restriction flag and an
        /// offset; RestrictName further down is a separate void call.
        /// </summary>
        [DispId(43)]
        RalteRex.RasterColor NameForeColor { get; set; }

        [DispId(44)]
        RalteRex.RasterColor NameBackColor { get; set; }

        [DispId(45)]
        AnnFont NameFont { get; set; }

        [DispId(46)]
        bool NameVisible { get; set; }

        [DispId(47)]
        bool NameRestrict { get; set; }

        [DispId(48)]
        AnnPoint NameOffset { get; set; }

        [DispId(49)]
        int Win32ObjectId { get; }

        /// <summary>
        /// Three pens are exposed here (frame back, frame fore and object), apart from the Pen
        /// member above.
        /// </summary>
        [DispId(50)]
        AnnPen FrameBackPen { get; set; }

        [DispId(51)]
        AnnPen FrameForePen { get; set; }

        [DispId(52)]
        AnnPen ObjectPen { get; set; }

        [DispId(53)]
        bool SupportsFixed { get; }
        
        [DispId(55)]
        AnnGroupObject Clone();

        /// <summary>
        /// HitTest is declared as returning object, so a COM caller receives the result as a
        /// VARIANT.
        /// </summary>
        [DispId(57)]
        object HitTest(AnnPoint testPoint, int buffer);

        /// <summary>
        /// Draw takes the device context handle as an int.
        /// </summary>
        [DispId(58)]
        void Draw(int hdc);
        
        [DispId(59)]
        void Ungroup();
        
        [DispId(60)]
        void ResetTransform();

        /// <summary>
        /// Translate, ScaleAnnGroupObject and Rotate take float amounts; ScaleAnnGroupObject and
        /// Rotate also take an AnnPoint origin.
        /// </summary>
        [DispId(61)]
        void Translate(float dx, float dy);

        [DispId(62)]
        void ScaleAnnGroupObject(float sx, float sy, AnnPoint origin);

        [DispId(63)]
        void Rotate(float angle, AnnPoint origin);

        /// <summary>
        /// Lock and Unlock each take a password string; SerializePassword above is a separate bool
        /// setting.
        /// </summary>
        [DispId(64)]
        void Lock(string password);

        [DispId(65)]
        void Unlock(string password);

        [DispId(66)]
        void RestrictName();

        [DispId(67)]
        void SaveOriginalLocation();
        
        [DispId(68)]
        void RestoreOriginalLocation();

        [DispId(69)]
        void ResetRotatePoints();
        
        [DispId(70)]
        float CalculateRotateAngle();
        
        /// <summary>
        /// GetFixedState and SetFixedState read and write a bool, and SetFixedState also takes an
        /// adjust flag. PushFixedState and PopFixedState each return an int.
        /// </summary>
        [DispId(71)]
        bool GetFixedState();
        
        [DispId(72)]
        void SetFixedState(bool fixedState, bool adjust);
        
        [DispId(73)]
        int PushFixedState();
        
        [DispId(74)]
        int PopFixedState();

        [DispId(75)]
        int ObjectsCount { get; set; }

        [DispId(76)]
        IAnnObject AnnObject { get; }
    }
}
