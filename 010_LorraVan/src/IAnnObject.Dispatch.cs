/*
 * The broad dispatch contract for an annotation object. Its properties cover naming, visibility,
 * locking, transforms, geometry and fixed state, and its methods serialize, transform, draw and
 * hit-test. Every member has a fixed DispId, and late-bound clients bind to those numbers, so
 * renumbering breaks them. Because dispatch callers have no language cast, the object hands back
 * its own kind through GetObjectType. A family of Get*Object methods then returns the same object
 * as each concrete annotation class.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Runtime;
using Leadtools;
using Leadtools.Annotations;
using RalteRex;

namespace LorraVan
{
	/// <summary>
	/// Summary description for IAnnObject.
	/// </summary>
	[ComVisible(true),
	GuidAttribute("01650047-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnObject 
	{
		/// <summary>
		/// DefaultHitTestValue and NameHitTestValue are read-only strings of the same type that
		/// HitTest returns, so a caller can compare a HitTest result against them.
		/// </summary>
		[DispId(1)]
		string DefaultHitTestValue{get;}

		[DispId(2)]
		string NameHitTestValue{get;}

		[DispId(3)]
		int GripperDistance{get;set;}

		[DispId(4)]
		AnnContainer Container{get;set;}

		[DispId(5)]
		AnnGroupObject Group{get;set;}

		[DispId(6)]
		string Name{get;set;}

		[DispId(7)]
		AnnPoint NameOffset{get;set;}

		[DispId(8)]
		RalteRex.RasterColor NameForeColor{get;set;}

		[DispId(9)]
		RalteRex.RasterColor NameBackColor{get;set;}

		[DispId(10)]
		AnnFont NameFont{get;set;}

		[DispId(11)]
		bool NameVisible{get;set;}

		[DispId(12)]
		bool NameRestrict{get;set;}

		[DispId(13)]
		string Hyperlink{get;set;}

		[DispId(14)]
		bool Visible{get;set;}

		[DispId(15)]
		bool IsLocked{get;}

		/// <summary>
		/// Password can be read but not set here. It changes only through Lock and Unlock, and
		/// SerializePassword decides whether it is written out.
		/// </summary>
		[DispId(16)]
		string Password{get;}

		[DispId(17)]
		bool SerializePassword{get;set;}

		[DispId(18)]
		int Tag{get;set;}

		[DispId(19)]
		object UserData{get;set;}

		/// <summary>
		/// Transform and PhysicalTransform are both read-only. They change only through the
		/// transform methods further down.
		/// </summary>
		[DispId(20)]
		RalteRex.Matrix Transform{get;}

		[DispId(21)]
		RalteRex.Matrix PhysicalTransform{get;}

		[DispId(22)]
		AnnTransformObjectMode TransformObjectMode{get;}

		[DispId(23)]
		RalteRex.Rectangle InvalidRectangle{get;}

		[DispId(24)]
		AnnRectangle BoundingRectangle{get;}

		[DispId(25)]
		AnnPoint Origin{get;}

		[DispId(26)]
		int Win32ObjectId{get;}

		[DispId(27)]
		AnnPoint RotateCenter{get;set;}

		[DispId(28)]
		AnnPoint RotateGripper{get;set;}

		[DispId(29)]
		bool SupportsFixed{get;}

		/// <summary>
		/// Reports whether the stack that PushFixedState and PopFixedState work on is empty, so a
		/// caller can check before popping.
		/// </summary>
		[DispId(30)]
		bool IsFixedStateStackEmpty{get;}
		//======================================
		//Methods
		//======================================
		[DispId(31)]
		void GetObjectData(SerializationInfo info, StreamingContext context);

		[DispId(32)]
		AnnObject Clone();

		[DispId(33)]
		void Dispose();

		[DispId(34)]
		System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(AnnGetGraphicsPathMode mode);

		[DispId(35)]
		void RestrictName();

		[DispId(36)]
		void Lock(string password);

		[DispId(37)]
		void Unlock(string password);

		[DispId(38)]
		void ResetTransform();

		[DispId(39)]
		void TransformRotatePoints(AnnTransformer transformer);

		/// <summary>
		/// Each Create*Matrix method only builds a matrix, while the matching Translate,
		/// ScaleAnnObject and Rotate method applies the move. Scale and rotate matrices also need a
		/// unit converter to place the origin.
		/// </summary>
		[DispId(40)]
		RalteRex.Matrix CreateTranslateMatrix(float dx, float dy);

		[DispId(41)]
		void Translate(float dx, float dy);

		[DispId(42)]
		RalteRex.Matrix CreateScaleMatrix(float sx, float sy, AnnPoint origin, AnnUnitConverter unitConverter);

		[DispId(43)]
		void ScaleAnnObject(float sx, float sy, AnnPoint origin);

		[DispId(44)]
		RalteRex.Matrix CreateRotateMatrix(float angle, AnnPoint origin, AnnUnitConverter unitConverter);

		[DispId(45)]
		void Rotate(float angle, AnnPoint origin);

		[DispId(46)]
		string ToString();

		/// <summary>
		/// Takes the device context handle as an int because a dispatch client cannot pass a
		/// Graphics object.
		/// </summary>
		[DispId(47)]
		void Draw(int hdc);

		/// <summary>
		/// Returns a string and takes a point plus an int buffer. Compare the result with
		/// DefaultHitTestValue or NameHitTestValue.
		/// </summary>
		[DispId(48)]
		string HitTest(AnnPoint testPoint, int buffer);

		[DispId(49)]
		void ResetRotatePoints();

		[DispId(50)]
		void SaveOriginalLocation();

		[DispId(51)]
		void RestoreOriginalLocation();

		[DispId(52)]
		float CalculateRotateAngle();

		[DispId(53)]
		bool GetFixedState();

		/// <summary>
		/// The setter takes a second flag, adjust, besides the new state. PushFixedState and
		/// PopFixedState return ints.
		/// </summary>
		[DispId(54)]
		void SetFixedState(bool fixedState, bool adjust);
	
		[DispId(55)]
		int PushFixedState();

		[DispId(56)]
		int PopFixedState();

		[DispId(57)]
		IAnnDrawable AnnDrawable{	get;}

		/// <summary>
		/// Returns which concrete annotation type this object is. That value tells the caller which
		/// of the Get*Object methods below matches the object.
		/// </summary>
		[DispId(58)]
		AnnObjectsTypes GetObjectType();

		/// <summary>
		/// Each Get*Object method takes an AnnObject and returns it as one concrete annotation
		/// class. This gives script callers a typed reference without a language-level cast.
		/// </summary>
		[DispId(59)]
		AnnAudioObject GetAudioObject(AnnObject obj);

		[DispId(60)]
		AnnButtonObject GetButtonObject(AnnObject obj);

		[DispId(61)]
		AnnClosedCurveObject GetClosedCurveObject(AnnObject obj);

		[DispId(62)]
		AnnCrossProductObject GetCrossProductObject(AnnObject obj);

		[DispId(63)]
		AnnCurveObject GetCurveObject(AnnObject obj);

		[DispId(64)]
		AnnEllipseObject GetEllipseObject(AnnObject obj);

		[DispId(65)]
		AnnEncryptObject GetEncryptObject(AnnObject obj);

		[DispId(66)]
		AnnFreehandHotspotObject GetFreehandHotspotObject(AnnObject obj);

		[DispId(67)]
		AnnGroupObject GetGroupObject(AnnObject obj);

		[DispId(68)]
		AnnHiliteObject GetHiliteObject(AnnObject obj);

		[DispId(69)]
		AnnHotspotObject GetHotspotObject(AnnObject obj);

		[DispId(70)]
		AnnImageObject GetImageObject(AnnObject obj);

		[DispId(71)]
		AnnLineObject GetLineObject(AnnObject obj);

		[DispId(72)]
		AnnNoteObject GetNoteObject(AnnObject obj);

		[DispId(73)]
		AnnPointObject GetPointObject(AnnObject obj);

		[DispId(74)]
		AnnPointerObject GetPointerObject(AnnObject obj);

		[DispId(75)]
		AnnPolygonObject GetPolygonObject(AnnObject obj);

		[DispId(76)]
		AnnPolylineObject GetPolylineObject(AnnObject obj);

		[DispId(77)]
		AnnPolyRulerObject GetPolyRulerObject(AnnObject obj);

		[DispId(78)]
		AnnProtractorObject GetProtractorObject(AnnObject obj);

		[DispId(79)]
		AnnRectangleObject GetRectangleObject(AnnObject obj);

		[DispId(80)]
		AnnRedactionObject GetRedactionObject(AnnObject obj);

		[DispId(81)]
		AnnRubberStampObject GetRubberStampObject(AnnObject obj);

		[DispId(82)]
		AnnRulerObject GetRulerObject(AnnObject obj);

		[DispId(83)]
		AnnStampObject GetStampObject(AnnObject obj);

		[DispId(84)]
		AnnTextObject GetTextObject(AnnObject obj);

		[DispId(85)]
		AnnTextPointerObject GetTextPointerObject(AnnObject obj);

		[DispId(86)]
		AnnTextRollupObject GetTextRollupObject(AnnObject obj);

	    /// <summary>
	    /// This overload takes the concrete AnnObject class and is the object comparison offered to
	    /// dispatch callers.
	    /// </summary>
	    [DispId( 87 )]
	    bool Equals( AnnObject obj );
	}
}
