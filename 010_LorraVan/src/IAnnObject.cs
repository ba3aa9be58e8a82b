using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// This is the main base class for creating annotation objects. 
	/// </summary>
	[ComVisible(true)]
	[Guid("01651001-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IAnnObject
	{
		/// <summary>
		/// Default value for HitTest method.
		/// </summary>
		string DefaultHitTestValue { get; }

		/// <summary>
		/// Name value for HitTest method.
		/// </summary>
		string NameHitTestValue { get; }

		/// <summary>
		/// The distance, in units of the annotation container, that the hit test operation will regard as the closest distance to a gripper.
		/// </summary>
		int GripperDistance { get; set; }

		/// <summary>
		/// The container this annotation object belongs to.
		/// </summary>
		AnnContainer Container { get; set; }

		/// <summary>
		/// The group that this annotation object belongs to.
		/// </summary>
		AnnGroupObject Group { get; set; }

		/// <summary>
		/// The name of this annotation object.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// The offset of the name of this annotation object.
		/// </summary>
		AnnPoint NameOffset { get; set; }

		/// <summary>
		/// The foreground color of the name of this annotation object.
		/// </summary>
		RalteRex.RasterColor NameForeColor { get; set; }

		/// <summary>
		/// The background color of the name of this annotation object.
		/// </summary>
        RalteRex.RasterColor NameBackColor { get; set; }

		/// <summary>
		/// Name's font for this annotation object.
		/// </summary>
		AnnFont NameFont { get; set; }

		/// <summary>
		/// Name's visible state for this annotation object.
		/// </summary>
		bool NameVisible { get; set; }

		/// <summary>
		/// Is the name is restricted to the bounding rectangle of this annotation object, or can it also span outside this rectangle?
		/// </summary>
		bool NameRestrict { get; set; }

		/// <summary>
		/// Hyperlink of this annotation object.
		/// </summary>
		string Hyperlink { get; set; }

		/// <summary>
		/// Annotation object's visible state.
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// Is the object is locked?
		/// </summary>
        bool IsLocked { get; }

		/// <summary>
		/// Password that can be used to protect sensitive proprietary information on an annotation object which is supposed to be kept private, sometimes called ‘secrets’.
		/// </summary>
        string Password { get; }

		/// <summary>
		/// Should the password of this object be serialized.
		/// </summary>
		bool SerializePassword { get; set; }

		/// <summary>
		/// Tag id of this annotation object.
		/// </summary>
		int Tag { get; set; }

		/// <summary>
		/// User data of this annotation object. The property allows the user to store a data structure with information the user wishes to associate with this annotation object. The data is user or application specific, and opaque to the toolkit.
		/// </summary>
		object UserData { get; set; }

		/// <summary>
		/// This matrix can not be null. If the object was not initialized in a coordinates system the matrix will be identity.
		/// Matrix of this annotation object.
		/// This is the transformation matrix that is actually applied before drawing the object on the screen. It will either be equal to PhysicalTransform or will transformed to fit a different coordinates system. When in metric, the value could be different from PhysicalTransform.
		/// </summary>
		RalteRex.Matrix Transform { get; }

		/// <summary>
		/// Matrix of this annotation object.
		/// This is the transformation matrix that is associated with the object. 
		/// Transforming the object, for example, scaling or rotating, modify this property.
		/// This matrix can not be null. If the object was not initialized in a coordinates system the matrix will be identity.
		/// </summary>
		RalteRex.Matrix PhysicalTransform { get; }

		/// <summary>
		/// Indicateds the mode in which the object supports transformations.
		/// </summary>
        AnnTransformObjectMode TransformObjectMode { get; }

		/// <summary>
		/// Bounding rectangle (in the associated coordinates system)of this annotation object.
		/// </summary>
        RalteRex.Rectangle InvalidRectangle { get; }

		/// <summary>
		///The physical rectangle(in logical units) of this annotation object.
		/// </summary>
        AnnRectangle BoundingRectangle { get; }

        /// <summary>
        /// The point in the annotation container’s coordinates system that represents the x =0,  y =0 of this annotation object’s coordinates system.
        /// </summary>
        AnnPoint Origin { get; }

		/// <summary>
		/// For internal use only.
		/// </summary>
		int Win32ObjectId { get; }

		/// <summary>
		/// The rotate center point of this annotation object..
		/// </summary>
		AnnPoint RotateCenter { get; set; }

		/// <summary>
		/// The point where the user should click in order to start rotating this annotation object.
		/// </summary>
		AnnPoint RotateGripper { get; set; }

		/// <summary>
		/// If the object supports fixed state.
		/// </summary>
        bool SupportsFixed { get; }

		/// <summary>
		/// If the fixed state stack is empty.
		/// </summary>
        bool IsFixedStateStackEmpty { get; }

		/// <summary>
		/// Populates the provided SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The SerializationInfo to populate with data.</param>
		/// <param name="context">The destination for this serialization.</param>
        void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);

		/// <summary>
		/// Creates a copy of this annotation object.
		/// </summary>
		/// <returns> a copy of this annotation object.</returns>
		AnnObject Clone();

		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		void Dispose();

		/// <summary>
		/// Creates and returns a Graphics Path that accurately identifies the drawing region of this annotation object based on the specified graphics path mode as detailed in the AnnGetGraphicsPathMode enumeration.
		/// </summary>
		/// <param name="mode">Graphics path mode.</param>
		/// <returns>A Graphics Path that accurately identifies the drawing region of this annotation objectA GraphicsPath that represents the outline of this object.</returns>
		System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(AnnGetGraphicsPathMode mode);

		/// <summary>
		/// Restricts the name to the extents of this annotation object's bounding rectangle.
		/// </summary>
		void RestrictName();

		/// <summary>
		/// Lock the object using the specified password. Only objects whose text matches the password, or objects with null password, can be unlocked.Once an object is locked, it cannot be Moved, Rotated, Resized, Deleted or otherwise edited.
		/// </summary>
		/// <param name="password">Password for this object. Pass null to disable password protection of this object</param>
		void Lock(string password);

		/// <summary>
		/// Unlock the object using the specified password. The password can be null if the object was not password protected.
		/// </summary>
		/// <param name="password">Password for this object.</param>
		void Unlock(string password);

		/// <summary>
		/// Resets the transformation matrix of this annotation object, ensuring that it fits its container.
		/// </summary>
		void ResetTransform();

		/// <summary>
		/// Transform the rotation center and rotation gripper points by using the specified transformer.
		/// </summary>
		/// <param name="transformer">Transformer this annotation object.</param>
		void TransformRotatePoints(AnnTransformer transformer);

		/// <summary>
		/// Creates a 3-by-3 translation matrix that represents a translation by the specified amounts.
		/// </summary>
		/// <param name="dx">Horizontal translation value.</param>
		/// <param name="dy">Vertical translation value.</param>
		/// <returns>3-by-3 translation matrix..</returns>
		RalteRex.Matrix CreateTranslateMatrix(float dx, float dy);

		/// <summary>
		/// Translate this object by the specified amounts.
		/// </summary>
		/// <param name="dx">Amount to translate in the x direction.</param>
		/// <param name="dy">Amount to translate in the y direction.</param>
		void Translate(float dx, float dy);

		/// <summary>
		/// Creates a 3-by-3 scaling matrix.
		/// </summary>
		/// <param name="sx">Scale factor in the x direction.</param>
		/// <param name="sy">Scale factor in the y direction.</param>
		/// <param name="origin">Origin for this transformation.</param>
		/// <param name="unitConverter">Unit converter.</param>
		/// <returns>A 3-by-3 scaling matrix.</returns>
		RalteRex.Matrix CreateScaleMatrix(float sx, float sy, AnnPoint origin, AnnUnitConverter unitConverter);

		/// <summary>
		/// Scales this annotation's object in the x and y direction with the specified origin.
		/// </summary>
		/// <param name="sx">Scale value for the x direction.</param>
		/// <param name="sy">Scale value for the y direction.</param>
		/// <param name="origin">Origin for the scaling.</param>
		void ScaleAnnObject(float sx, float sy, AnnPoint origin);

		/// <summary>
		/// Creates a 3-by-3 rotation matrix.
		/// </summary>
		/// <param name="angle">Angle of clockwise rotation.</param>
		/// <param name="origin">Origin for this transformation.</param>
		/// <param name="unitConverter">Unit converter for the specified matrix.</param>
		/// <returns>A 3-by-3 rotation matrix.</returns>
		RalteRex.Matrix CreateRotateMatrix(float angle, AnnPoint origin, AnnUnitConverter unitConverter);

		/// <summary>
		/// Rotate this annotation object the specified angle (in degrees) around the specified point.
		/// </summary>
		/// <param name="angle">Angle of clockwise rotation.</param>
		/// <param name="origin">Origin for this transformation.</param>
		void Rotate(float angle, AnnPoint origin);

		/// <summary>
		/// A string representation of this object.
		/// </summary>
		/// <returns>The string representation.</returns>
		string ToString();

		/// <summary>
		/// Draws this annotation object using a specified graphics interface.
		/// </summary>
		/// <param name="hdc">Handle to a device context to use when drawing.</param>
		void Draw(int hdc);

		/// <summary>
		/// Determines which entity, if any, of this annotation is under the specified point.
		/// </summary>
		/// <param name="testPoint">The point to test.</param>
		/// <param name="buffer">Buffer to use around the lines, points and arcs. This buffer uses the units of the annotation container.</param>
		/// <returns> the test result as string.</returns>
		string HitTest(AnnPoint testPoint, int buffer);

		/// <summary>
		/// Resets the rotate center and rotate gripper so that the center is in the middle of this annotation object and the gripper is at the right (3' o'clock position), so that clicking on the gripper and moving the mouse can letter the user rotate this annotation object.
		/// </summary>
		void ResetRotatePoints();

		/// <summary>
		/// Saves the current location of this annotation object.
		/// </summary>
		void SaveOriginalLocation();

		/// <summary>
		/// Restores saved location of this annotation object.
		/// </summary>
		void RestoreOriginalLocation();

		/// <summary>
		/// Calculates the angle that the annotation object will be rotated when the gripper will be moved to a new position.
		/// </summary>
		/// <returns>Return the rotate angle.</returns>
		float CalculateRotateAngle();

		/// <summary>
		/// Gets whether the object or group of objects is in fixed state.
		/// </summary>
		/// <returns>
		/// 	<b>true</b> if fixed</returns>
		bool GetFixedState();

		/// <summary>
		/// Sets whether the object or group of objects is in fixed state.
		/// </summary>
		/// <param name="fixedState">Is fixed state.</param>
		/// <param name="adjust">Whether to adjust the bounding rectangle for any line width.</param>
		void SetFixedState(bool fixedState, bool adjust);

		/// <summary>
		/// Push the current fixed state of this object.
		/// </summary>
		/// <returns>The size of the stack after the operation.</returns>
		int PushFixedState();

		/// <summary>
		/// Pops the last pushed fixed state of this object, making it the current fixed state.
		/// </summary>
		/// <returns>The size of the stack after the operation.</returns>
		int PopFixedState();
		
		/// <summary>
		/// Gets LEAD Drawable Object that wraps this object.
		/// </summary>
		IAnnDrawable AnnDrawable { get; }

        /// <summary>
        /// Gets the type of the object
        /// </summary>
        LorraVan.AnnObjectsTypes GetObjectType();
        /// <summary>
        /// Each GetXxxObject method returns null when the given wrapper holds no toolkit object;
        /// otherwise it wraps that same toolkit object in the named wrapper type. The object is
        /// never converted. The wrapper's constructor casts it, so asking for a type the object is
        /// not throws an invalid cast exception. Call GetObjectType first to choose the matching
        /// method.
        /// </summary>
        AnnAudioObject GetAudioObject(LorraVan.AnnObject obj);
        AnnButtonObject GetButtonObject(LorraVan.AnnObject obj);
        AnnClosedCurveObject GetClosedCurveObject(LorraVan.AnnObject obj);
        AnnCrossProductObject GetCrossProductObject(LorraVan.AnnObject obj);
        AnnCurveObject GetCurveObject(LorraVan.AnnObject obj);
        AnnEllipseObject GetEllipseObject(LorraVan.AnnObject obj);
        AnnEncryptObject GetEncryptObject(LorraVan.AnnObject obj);
        AnnFreehandHotspotObject GetFreehandHotspotObject(LorraVan.AnnObject obj);
        AnnGroupObject GetGroupObject(LorraVan.AnnObject obj);
        AnnHiliteObject GetHiliteObject(LorraVan.AnnObject obj);
        AnnHotspotObject GetHotspotObject(LorraVan.AnnObject obj);
        AnnImageObject GetImageObject(LorraVan.AnnObject obj);
        AnnLineObject GetLineObject(LorraVan.AnnObject obj);
        AnnNoteObject GetNoteObject(LorraVan.AnnObject obj);
        AnnPointObject GetPointObject(LorraVan.AnnObject obj);
        AnnPointerObject GetPointerObject(LorraVan.AnnObject obj);
        AnnPolygonObject GetPolygonObject(LorraVan.AnnObject obj);
        AnnPolylineObject GetPolylineObject(LorraVan.AnnObject obj);
        AnnPolyRulerObject GetPolyRulerObject(LorraVan.AnnObject obj);
        AnnProtractorObject GetProtractorObject(LorraVan.AnnObject obj); 
        AnnRectangleObject GetRectangleObject(LorraVan.AnnObject obj);
        AnnRedactionObject GetRedactionObject(LorraVan.AnnObject obj);
        AnnRubberStampObject GetRubberStampObject(LorraVan.AnnObject obj);
        AnnRulerObject GetRulerObject(LorraVan.AnnObject obj);
        AnnStampObject GetStampObject(LorraVan.AnnObject obj);
        AnnTextObject GetTextObject(LorraVan.AnnObject obj);
        AnnTextPointerObject GetTextPointerObject(LorraVan.AnnObject obj);
        AnnTextRollupObject GetTextRollupObject(LorraVan.AnnObject obj);

        /// <summary>
        /// Two wrappers are equal when the toolkit objects they hold are equal, so separate
        /// wrappers made around one toolkit object compare as equal. A null argument gives false.
        /// </summary>
        bool Equals(AnnObject obj);
    }
}
